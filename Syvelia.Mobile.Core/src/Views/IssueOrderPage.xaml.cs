/*
 * Each time the page appears, it casts its binding context to the issue-order view model and
 * queues that model's appearing handler on the main thread.
 */
using Syvelia.Mobile.Core.ViewModels;
using System;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Syvelia.Mobile.Core.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class IssueOrderPage : ContentPage
    {
        public IssueOrderPage()
        {
            InitializeComponent();
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            var viewModel = (IssueOrderViewModel)BindingContext;
            // OnAppearing returns without waiting for this queued work, so the page can show
            // before OnApearingAsync finishes.
            MainThread.BeginInvokeOnMainThread(async () => await viewModel.OnApearingAsync());
        }
    }
}
