using System.Windows.Input;
using Xamarin.Forms;

namespace Syvelia.Mobile.Core.ViewModels
{
    public class TabOneViewModel : Base.ViewModelBase
    {
        public TabOneViewModel()
        {
            Title = "Tab One";
        }

        public ICommand NavigateToChild => new Command(async () => await NavigationService.PushAsync<TabOneChildViewModel>());
    }

    public class TabOneChildViewModel : Base.ViewModelBase
    {
        public TabOneChildViewModel()
        {
            Title = "Tab One Child";
        }
    }

    /// <summary>
    /// VMFirstNav.TabTwoView binds Title and NavigateToChild.
    /// </summary>
    public class TabTwoViewModel : Base.ViewModelBase
    {
        public TabTwoViewModel()
        {
            Title = "Tab Two";
        }

        public ICommand NavigateToChild => new Command(async () => await NavigationService.PushAsync<TabTwoChildViewModel>());
    }

    public class TabTwoChildViewModel : Base.ViewModelBase
    {
        public TabTwoChildViewModel()
        {
            Title = "Tab Two Child";
        }
    }
}
