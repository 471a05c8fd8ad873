using System.Windows.Input;
using Xamarin.Forms;

namespace Syvelia.Mobile.Core.ViewModels
{
    /// <summary>
    /// NormalOnePage: its button opens the child page.
    /// </summary>
    public class NormalOneViewModel : Base.ViewModelBase
    {
        public NormalOneViewModel()
        {
            Title = "Normal One";
        }

        public ICommand NavigateToChild => new Command(async () => await NavigationService.PushAsync<NormalOneChildViewModel>());
    }

    /// <summary>
    /// NormalOneChildPage: shows a description; its button opens the modal page.
    /// </summary>
    public class NormalOneChildViewModel : Base.ViewModelBase
    {
        public NormalOneChildViewModel()
        {
            Title = "Normal One Child";
        }

        public string Description => "This is a child page.";

        public ICommand NavigatePopup => new Command(async () => await NavigationService.PushModalAsync<NormalModalViewModel>());
    }

    /// <summary>
    /// NormalModalPage: its button closes the modal page.
    /// </summary>
    public class NormalModalViewModel : Base.ViewModelBase
    {
        public NormalModalViewModel()
        {
            Title = "Normal Modal";
        }

        public ICommand DismissModalCommand => new Command(async () => await NavigationService.PopModalAsync());
    }
}
