/*
 * A resource dictionary compiled from XAML markup, filled from that markup on construction.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

using UXDivers.Grial;

namespace Syvelia.Mobile.Core
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class DotTabResources : ResourceDictionary
    {
        public DotTabResources()
        {
            // This loads the markup's resources; without it the dictionary stays empty.
            InitializeComponent();
        }
    }
}
