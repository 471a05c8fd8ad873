/*
 * Code-behind for a Xamarin.Forms content page whose layout is defined in XAML.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Syvelia.Mobile.Core.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class NormalModalPage : ContentPage
    {
        public NormalModalPage()
        {
            // Builds the page's controls from the markup compiled at build time.
            InitializeComponent();
        }
    }
}
