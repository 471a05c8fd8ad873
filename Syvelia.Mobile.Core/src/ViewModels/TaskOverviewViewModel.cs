namespace Syvelia.Mobile.Core.ViewModels
{
    /// <summary>
    /// Named for the template TaskOverviewPage, which nothing navigates to and which wires no view model;
    /// the locator registers it.
    /// </summary>
    public class TaskOverviewViewModel : Base.ViewModelBase
    {
    }
}
