using System.Collections.Generic;
using System.Windows.Input;
using Xamarin.Forms;
using Syvelia.Mobile.Core.ViewModels.Base;

namespace Syvelia.Mobile.Core.ViewModels.VMFirstNav
{
    /// <summary>
    /// MasterListNavPage: lists pages by DisplayName; choosing one pushes its view model's page.
    /// </summary>
    public class MasterListNavViewModel : ViewModelBase
    {
        public MasterListNavViewModel()
        {
            AvailablePages = new List<PageItem>
            {
                new PageItem { DisplayName = "Normal One", ViewModel = ViewModelLocator.Resolve<NormalOneViewModel>() },
                new PageItem { DisplayName = "Task Overview", ViewModel = ViewModelLocator.Resolve<TaskOverviewViewModel>() }
            };
        }

        public List<PageItem> AvailablePages { get; }

        public ICommand NavigateCommand => new Command<PageItem>(async item => await NavigationService.PushAsync(item.ViewModel));

        public class PageItem
        {
            public string DisplayName { get; set; }

            public ViewModelBase ViewModel { get; set; }
        }
    }
}
