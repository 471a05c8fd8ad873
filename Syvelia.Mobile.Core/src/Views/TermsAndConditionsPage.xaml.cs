/*
 * Code-behind for a page whose XAML markup is compiled at build time.
 */
using Xamarin.Forms.Xaml;

namespace Syvelia.Mobile.Core.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class TermsAndConditionsPage
    {
        public TermsAndConditionsPage()
        {
            // Builds the controls declared in the page's XAML markup.
            InitializeComponent();
        }
	}
}
