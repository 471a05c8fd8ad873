/*
 * Code-behind page that, whenever it appears, runs its bound view model's async appearing logic on
 * the main thread.
 */
using Syvelia.Mobile.Core.ViewModels;
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Syvelia.Mobile.Core.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class PinManagementPage : ContentPage
    {
        public PinManagementPage()
        {
            InitializeComponent();
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            var viewModel = (PinManagementViewModel)BindingContext;
            // Queued, not awaited: OnAppearing returns before the view model work finishes.
            Xamarin.Essentials.MainThread.BeginInvokeOnMainThread(async () =>
            {
                await viewModel.OnApearingAsync();
            });
        }
    }
}
