using Syvelia.Mobile.Core.ViewModels.Base;

namespace Syvelia.Mobile.Core.ViewModels.VMFirstNav
{
    /// <summary>
    /// Named for the template MasterListNavPage, which nothing navigates to; the locator registers it. The
    /// page's auto-wiring looks in ViewModels, not here, so its bindings find nothing.
    /// </summary>
    public class MasterListNavViewModel : ViewModelBase
    {
    }
}
