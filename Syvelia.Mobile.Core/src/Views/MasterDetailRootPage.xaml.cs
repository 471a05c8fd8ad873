/*
 * Builds the app's root master-detail shell: the master pane gets the menu page resolved through
 * ViewModelLocator, and the detail pane starts on a login page inside a navigation page. Helpers
 * replace the detail pane and build a plain background page.
 */
using Syvelia.Mobile.Core.ViewModels.Base;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Syvelia.Mobile.Core.Views
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MasterDetailRootPage : MasterDetailPage
    {
		public MasterDetailRootPage()
		{
			// Runs before Master and Detail are set so XAML-defined values don't overwrite them.
			InitializeComponent();

			//Load Master CS menu
			Master = ViewModelLocator.Resolve<MainMenuPage>();
			// The NavigationPage wrapper gives the login page a stack to push further pages onto.
			Detail = new NavigationPage(new LoginPage());
		}

        static ContentPage CreateDetailDefaultBackgroundPage()
        {            
            Grid gridParent = new Grid();

			// Shows a single glyph from the FontIcon style's font, centred at size 100.
			Label lblBackgroundLogo = new Label
			{
				Text = "\uE99A",
				Style = (Style)Application.Current.Resources["FontIcon"],
				FontSize = 100,
				VerticalOptions = LayoutOptions.Center,
				HorizontalOptions = LayoutOptions.Center
			};
			// A dynamic resource makes the colour follow later changes to ComplementColor.
			lblBackgroundLogo.SetDynamicResource(Label.TextColorProperty, "ComplementColor");

			gridParent.Children.Add(lblBackgroundLogo);
            return new ContentPage { Content = gridParent };
        }
		#region MessageBox (Toast style)

		/// <summary>
		/// Shows a message in the screen.
		/// </summary>
		/// <param name="message">Message.</param>
		public void AddMessage(string message)
		{
			Device.BeginInvokeOnMainThread(() =>
			{
			});
		}
        #endregion

        #region Navigation Menu
        void LaunchPageInDetail(Page page)
        {
            Detail = page;
            // Closes the menu so the new detail page is visible.
            IsPresented = false;
        }
		#endregion


	}
}
