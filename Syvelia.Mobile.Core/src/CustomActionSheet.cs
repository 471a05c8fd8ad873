/*
 * A popup page whose close handler dismisses the topmost open popup.
 */
using System;
using Rg.Plugins.Popup.Pages;

namespace Syvelia.Mobile.Core
{
	public partial class CustomActionSheet : PopupPage
	{
		public CustomActionSheet()
		{
			InitializeComponent();
		}

		private void OnClose(object sender, EventArgs e)
		{
			// Passing true animates the dismissal.
			Rg.Plugins.Popup.Services.PopupNavigation.Instance.PopAsync(true);
		}
	}
}
