/*
 * Code-behind for an order page that hands its work to the bound PlaceOrderViewModel: on appearing
 * it starts the view model's async load, and each litres change sends a "CALC" message from that
 * view model.
 */
using Syvelia.Mobile.Core.Models;
using Syvelia.Mobile.Core.ViewModels;
using Xamarin.Essentials;
using Xamarin.Forms.Internals;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Syvelia.Mobile.Core.Helpers;
using System;

namespace Syvelia.Mobile.Core.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class PlaceOrderPage : ContentPage
    {
        private PlaceOrderViewModel _vm;

        public PlaceOrderPage()
        {
            InitializeComponent();            
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            var vm = (PlaceOrderViewModel)BindingContext;            
            // Fire-and-forget: OnAppearing returns before OnApearingAsync finishes.
            MainThread.BeginInvokeOnMainThread(async () =>
            {
                await vm.OnApearingAsync();
                
            });
        }

        private void litresOrdered_ValueChanged(object sender, Syncfusion.SfNumericTextBox.XForms.ValueEventArgs e)
        {
            // The new value in e is ignored; only subscribers to "CALC" with a PlaceOrderViewModel
            // sender react.
            MessagingCenter.Send((PlaceOrderViewModel)BindingContext, "CALC");
        }
    }
}
