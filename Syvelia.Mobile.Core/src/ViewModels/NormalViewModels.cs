namespace Syvelia.Mobile.Core.ViewModels
{
    /// <summary>
    /// The view models of the template pages NormalOnePage, NormalOneChildPage and NormalModalPage, which
    /// nothing navigates to; the locator registers them. They add nothing to ViewModelBase.
    /// </summary>
    public class NormalOneViewModel : Base.ViewModelBase
    {
    }

    public class NormalOneChildViewModel : Base.ViewModelBase
    {
    }

    public class NormalModalViewModel : Base.ViewModelBase
    {
    }
}
