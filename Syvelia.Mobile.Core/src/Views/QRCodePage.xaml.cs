/*
 * Runs a camera QR scanner that hands each decoded text to the bound QRCodeViewModel's
 * SearchOrder, showing progress in the page title. Analysis is switched off per result and
 * switched back on when the page appears again or a "no" message arrives from
 * SYVELIAYesNoSimpleDialog.
 */
using System;
using Syvelia.Mobile.Core.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using ZXing.Net.Mobile.Forms;

namespace Syvelia.Mobile.Core.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class QRCodePage : ContentPage
    {
        public QRCodePage()
        {
            InitializeComponent();
            _scanView.IsScanning = true;
            Title = "QR Code";
            MessagingCenter.Subscribe<SYVELIAYesNoSimpleDialog>(this, "no", sender =>
            {
                _scanView.IsAnalyzing = true;
            });
        }

        public void Handle_OnScanResult(ZXing.Result result)
        {
            Device.BeginInvokeOnMainThread(async () =>
            {
                // Analysis stays off after the search completes, so a single scan triggers a
                // single search until analysis is re-enabled.
                _scanView.IsAnalyzing = false;
                Title = "Searching...";
                // BindingContext must be a QRCodeViewModel, or this cast throws.
                await ((QRCodeViewModel)BindingContext).SearchOrder(result.Text);
                Title = "QR Code";
            });
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            _scanView.IsAnalyzing = true;
        }

        protected override void OnDisappearing()
        {
            base.OnDisappearing();
        }
    }
}
