/*
 * Code-behind for a Xamarin.Forms content page whose layout comes entirely from XAML.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Syvelia.Mobile.Core.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class NormalOneChildPage : ContentPage
    {
        public NormalOneChildPage()
        {
            // Creates the controls declared in the XAML; without it the page is empty.
            InitializeComponent();
        }
    }
}
