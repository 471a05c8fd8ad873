using Syvelia.Mobile.Core.ViewModels;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Syvelia.Mobile.Core.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class OrderDetailsPage : ContentPage
    {
        /// <summary>
        /// BindingContext is set by the caller (NavigationService.PushAsync); the XAML turns
        /// view-model auto-wiring off.
        /// </summary>
        public OrderDetailsPage()
        {
            InitializeComponent();
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            var viewModel = (OrderDetailsViewModel)BindingContext;
            // Queued on the main thread so the order loads after the page shows.
            MainThread.BeginInvokeOnMainThread(async () => await viewModel.OnApearingAsync());
        }
    }
}
