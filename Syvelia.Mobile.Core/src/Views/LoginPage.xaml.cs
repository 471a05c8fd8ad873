using Syvelia.Mobile.Core.ViewModels;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Syvelia.Mobile.Core.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class LoginPage : ContentPage
    {
        /// <summary>
        /// The XAML turns view-model auto-wiring on, so the page gets its LoginViewModel from the
        /// container while it is built.
        /// </summary>
        public LoginPage()
        {
            InitializeComponent();
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            var viewModel = (LoginViewModel)BindingContext;
            // Queued on the main thread so OnAppearing returns before the stored-login check runs.
            MainThread.BeginInvokeOnMainThread(async () => await viewModel.OnApearingAsync());
        }
    }
}
