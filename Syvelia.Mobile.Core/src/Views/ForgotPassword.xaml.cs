/*
 * Xamarin.Forms page with no logic beyond its compiled XAML layout.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Syvelia.Mobile.Core.Views
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class ForgotPasswordPage : ContentPage
	{
		public ForgotPasswordPage()
		{
			// Builds the XAML-declared controls; named elements stay null before this.
			InitializeComponent();
		}
	}
}
