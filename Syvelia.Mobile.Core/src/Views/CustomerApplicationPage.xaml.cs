/*
 * Code-behind for a content page that resolves its view model from the locator, runs the view
 * model's appearing logic each time the page shows, and re-checks OTP eligibility whenever entry
 * text changes.
 */
using System;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Syvelia.Mobile.Core.ViewModels.Base;
using Syvelia.Mobile.Core.ViewModels;

namespace Syvelia.Mobile.Core.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CustomerApplicationPage : ContentPage
    {
        public CustomerApplicationPage()
        {
            InitializeComponent();
            // Both handlers below cast the binding context to CustomerApplicationViewModel.
            BindingContext = ViewModelLocator.Resolve<CustomerApplicationViewModel>();
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();          

            var viewModel = (CustomerApplicationViewModel)BindingContext;
            // Queued to the main thread, so OnAppearing returns before the view model's work runs.
            MainThread.BeginInvokeOnMainThread(async () =>
            {
                await viewModel.OnApearingAsync();
            });

        }

        private void Entry_TextChanged(object sender, TextChangedEventArgs e)
        {
          
            var viewModel = (CustomerApplicationViewModel)BindingContext;
            // Runs on every keystroke.
            viewModel.CanRequestOtpAsync();
        }

      
    }


}
