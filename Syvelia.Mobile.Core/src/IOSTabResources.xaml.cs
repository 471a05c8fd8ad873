/*
 * A resource dictionary whose entries come from its compiled XAML.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Syvelia.Mobile.Core
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class IOSTabResources : ResourceDictionary
    {
		public IOSTabResources()
		{
			// Loads the XAML-declared entries into this dictionary.
			InitializeComponent();
		}
	}
}
