/*
 * Shows a popup page built from compiled XAML, which its close handler dismisses by popping the
 * top popup.
 */
using System;
using Rg.Plugins.Popup.Pages;
using Rg.Plugins.Popup.Services;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Syvelia.Mobile.Core
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SimpleDialogNoTitleInverse : PopupPage
    {
        public SimpleDialogNoTitleInverse()
        {
            InitializeComponent();
        }

        void OnClose(object sender, EventArgs e)
        {
            // The pop is not awaited, so the handler returns before the popup's close finishes.
            PopupNavigation.Instance.PopAsync();
        }
    }
}
