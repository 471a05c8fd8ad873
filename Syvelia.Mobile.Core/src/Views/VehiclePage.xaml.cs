/*
 * Each time the page appears, it takes its view model from the binding context and runs that
 * model's asynchronous appearing work on the main thread.
 */
using System;
using Syvelia.Mobile.Core.ViewModels;
using Syvelia.Mobile.Core.ViewModels.Base;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Syvelia.Mobile.Core.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class VehiclePage : ContentPage
    {
        private VehicleViewModel _vm;

        public VehiclePage()
        {
            InitializeComponent();
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();

            // BindingContext must already hold a VehicleViewModel; reading it on every appearance
            // picks up a replaced context.
            _vm = (VehicleViewModel)BindingContext;

            // The work is queued, so OnAppearing returns without waiting for it to finish.
            MainThread.BeginInvokeOnMainThread(async () => await _vm.OnApearingAsync());
        }
    }
}
