/*
 * Xamarin.Forms page whose content is defined entirely by its compiled XAML markup.
 */
using Syvelia.Mobile.Core.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Syvelia.Mobile.Core.Views
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class ExampleInputScreen : ContentPage
	{
		public ExampleInputScreen()
		{
			// Creates the XAML-declared controls; named elements stay null until this runs.
			InitializeComponent();
		}
	}
}
