using Syvelia.Mobile.Core.ViewModels;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Syvelia.Mobile.Core.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class DashboardPage : ContentPage
    {
        /// <summary>
        /// SwitchDetailPage neither initialises nor binds the view model, so the XAML turns
        /// auto-wiring on and the page gets its DashboardViewModel from the container.
        /// </summary>
        public DashboardPage()
        {
            InitializeComponent();
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            var viewModel = (DashboardViewModel)BindingContext;
            // Queued on the main thread so the order counts load after the page shows.
            MainThread.BeginInvokeOnMainThread(async () => await viewModel.OnApearingAsync());
        }
    }
}
