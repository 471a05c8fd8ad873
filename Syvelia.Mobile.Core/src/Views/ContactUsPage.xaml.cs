/*
 * Code-behind for a content page whose XAML is compiled at build time.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Syvelia.Mobile.Core.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ContactUsPage : ContentPage
    {
        public ContactUsPage()
        {
            // Builds the controls declared in the paired XAML; without it the page shows nothing.
            InitializeComponent();
        }
    }
}
