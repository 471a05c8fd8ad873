/*
 * Code-behind for a Xamarin.Forms view whose layout comes from XAML.
 */
using Xamarin.Forms;

namespace Syvelia.Mobile.Core
{
    public partial class SamplesListItemTemplate : ContentView
    {
        public SamplesListItemTemplate()
        {
            // Builds the XAML-declared content; it must run before that content is used.
            InitializeComponent();
        }

    }
}
