/*
 * Code-behind for a Xamarin.Forms page that, each time it appears, queues its
 * VehicleSearchViewModel's asynchronous appearing work on the main thread.
 */
using System;
using Syvelia.Mobile.Core.ViewModels;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Syvelia.Mobile.Core.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class VehicleSearchPage : ContentPage
    {
        public VehicleSearchPage()
        {
            InitializeComponent();
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();

            // The direct cast requires the binding context to be a VehicleSearchViewModel; any
            // other type throws here.
            var viewModel = (VehicleSearchViewModel)BindingContext;

            // BeginInvokeOnMainThread returns at once, so OnAppearing completes before the view
            // model's work finishes.
            MainThread.BeginInvokeOnMainThread(async () => {
                await viewModel.OnApearingAsync();
            });
            
        }
    }
}
