/*
 * Exposes one command that pushes CustomerAccountDetailViewModel through the navigation service
 * given to the constructor.
 */
using System;
using System.Windows.Input;
using Syvelia.Mobile.Core.Models;
using Syvelia.Mobile.Core.Services;
using Xamarin.Forms;

namespace Syvelia.Mobile.Core.ViewModels
{
    public class TaskBrowserViewModel : Syvelia.Mobile.Core.ViewModels.Base.ViewModelBase
    {
        INavigationService _nav;
        public TaskBrowserViewModel(INavigationService nav)
        {
            _nav = nav;
        }

        /// <summary>
        /// Leaves _nav null, so Navigate works only on instances created with the
        /// INavigationService constructor.
        /// </summary>
        public TaskBrowserViewModel()
        {

        }

        public async System.Threading.Tasks.Task Navigate()
        {
            await _nav.PushAsync<ViewModels.CustomerAccountDetailViewModel>(null);
        }

        public ICommand AccountDetailCommand
        {
            get
            {
                // A new Command is built on every read, and it only awaits Navigate.
                return new Command(async () =>
                {
                    await Navigate();
                });
            }
        }
    }

}
