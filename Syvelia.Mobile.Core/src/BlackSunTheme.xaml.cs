/*
 * Resource dictionary whose entries come from its paired XAML markup.
 */
using Xamarin.Forms;

namespace Syvelia.Mobile.Core
{
	public partial class BlackSunTheme : ResourceDictionary
	{
		public BlackSunTheme()
		{
			// Loads the XAML-declared resources; without this call the dictionary stays empty.
			InitializeComponent();
		}
	}
}
