/*
 * Xamarin.Forms page whose layout comes from its XAML, compiled at build time.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace VMFirstNav
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class TabTwoView : ContentPage
    {
        public TabTwoView()
        {
            // Builds the page's XAML content; must run before using its controls.
            InitializeComponent();
        }
    }
}
