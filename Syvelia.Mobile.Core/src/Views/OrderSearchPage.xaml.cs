/*
 * Code-behind for the order search page: when the page appears, it hands control to the bound
 * OrderSearchViewModel's async appearing handler.
 */
using Syvelia.Mobile.Core.ViewModels;
using Microsoft.AppCenter.Crashes;
using Syncfusion.SfAutoComplete.XForms;
using System;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Syvelia.Mobile.Core.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class OrderSearchPage : ContentPage
    {
        public OrderSearchPage()
        {
            InitializeComponent();
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            // The hard cast needs BindingContext set to an OrderSearchViewModel before the page
            // appears; any other type throws InvalidCastException.
            var viewModel = (OrderSearchViewModel)BindingContext;
            // Queuing the call lets OnAppearing return at once, without awaiting the view model's
            // work.
            MainThread.BeginInvokeOnMainThread(async () => { await viewModel.OnApearingAsync(); });
        }

        private void SfAutoComplete_FilterCollectionChanged(object sender, FilterCollectionChangedEventArgs e)
        {
            var model = (OrderSearchViewModel)BindingContext;
        }
    }
}
