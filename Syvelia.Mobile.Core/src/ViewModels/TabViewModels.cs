namespace Syvelia.Mobile.Core.ViewModels
{
    /// <summary>
    /// Named for the template tab pages (VMFirstNav.TabTwoView), which nothing navigates to; the locator
    /// registers them.
    /// </summary>
    public class TabOneViewModel : Base.ViewModelBase
    {
    }

    public class TabOneChildViewModel : Base.ViewModelBase
    {
    }

    public class TabTwoViewModel : Base.ViewModelBase
    {
    }

    public class TabTwoChildViewModel : Base.ViewModelBase
    {
    }
}
