/*
 * Loads the main menu page's compiled XAML, then binds the page to a MainMenuViewModel obtained
 * through the view model locator.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Syvelia.Mobile.Core.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MainMenuPage : ContentPage
    {
        public MainMenuPage()
        {
            InitializeComponent();
            var mainMenuViewModel = Syvelia.Mobile.Core.ViewModels.Base.ViewModelLocator.Resolve<ViewModels.MainMenuViewModel>();
            // Bindings declared in the XAML resolve against this view model.
            BindingContext = mainMenuViewModel;
        }
    }
}
