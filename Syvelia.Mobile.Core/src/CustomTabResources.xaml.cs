/*
 * Resource dictionary whose entries are filled from its paired XAML when constructed.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml.Internals;
using UXDivers.Grial;

namespace Syvelia.Mobile.Core
{
    public partial class CustomTabResources : ResourceDictionary
    {
        public CustomTabResources()
        {
            // Without this call the dictionary stays empty.
            InitializeComponent();
        }
    }
}
