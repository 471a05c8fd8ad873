/*
 * Supplies a XAML-defined resource dictionary whose compiled markup fills it when constructed.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Syvelia.Mobile.Core
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CabernetLightTheme : ResourceDictionary
    {
        public CabernetLightTheme()
        {
            // Loads the resources declared in the paired XAML; without this call the dictionary
            // stays empty.
            InitializeComponent();
        }
    }
}
