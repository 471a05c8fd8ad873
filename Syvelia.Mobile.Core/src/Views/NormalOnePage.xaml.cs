/*
 * Code-behind for a Xamarin.Forms content page, with its XAML compiled at build time.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Syvelia.Mobile.Core.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class NormalOnePage : ContentPage
    {
        public NormalOnePage()
        {
            // Loads the page's XAML-declared controls and named fields.
            InitializeComponent();
        }
    }
}
