/*
 * View-model-first navigation. It pushes and pops on the stack or modally, pops to root and
 * switches the detail page. Targets are given either as an existing ViewModelBase or by type T
 * with optional navigation data or an initializer. Only the instance SwitchDetailPage returns the
 * Page.
 */
using Syvelia.Mobile.Core.ViewModels.Base;
using System;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace Syvelia.Mobile.Core.Services
{
    public interface INavigationService
    {
        Task PopAsync();

        Task PopModalAsync();

        Task PopToRootAsync(bool animate = true);

        Task PushAsync(ViewModelBase viewModel);

        Task PushAsync<T>(object navigationData = null) where T : ViewModelBase;

        Task PushModalAsync(ViewModelBase viewModel);

        Task PushModalAsync<T>(Action<T> initialize = null) where T : ViewModelBase;

        Page SwitchDetailPage(ViewModelBase viewModel);

        void SwitchDetailPage<T>(object initialize = null) where T : ViewModelBase;
    }
}
