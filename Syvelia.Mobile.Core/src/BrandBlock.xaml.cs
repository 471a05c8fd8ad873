/*
 * Code-behind for a Xamarin.Forms content view whose layout comes from its compiled XAML.
 */
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Syvelia.Mobile.Core
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class BrandBlock : ContentView
    {
        public BrandBlock()
        {
            // Builds the XAML-declared children; nothing from the markup exists before this call.
            InitializeComponent();
        }

    }
}
