/*
 * Provides a resource dictionary filled from its paired XAML markup, compiled at build time.
 */
using UXDivers.Grial;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Syvelia.Mobile.Core
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class AndroidTabResources : ResourceDictionary
	{
        public AndroidTabResources()
		{
			// Loads the XAML-defined entries into this dictionary.
			InitializeComponent();
		}
    }
}
