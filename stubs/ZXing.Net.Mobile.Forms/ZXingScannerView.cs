// Stand-in for ZXing.Net.Mobile.Forms' ZXingScannerView. The camera is a device: the host hands a
// scanned code to RaiseScanResult, and the view reports it, as the real one does, only while it is
// scanning and analysing.
using ZXing;
using Xamarin.Forms;

namespace ZXing.Net.Mobile.Forms
{
    public class ZXingScannerView : View
    {
        public delegate void ScanResultDelegate(Result result);

        public event ScanResultDelegate OnScanResult;

        public static readonly BindableProperty IsScanningProperty =
            BindableProperty.Create(nameof(IsScanning), typeof(bool), typeof(ZXingScannerView), false);

        public bool IsScanning
        {
            get => (bool)GetValue(IsScanningProperty);
            set => SetValue(IsScanningProperty, value);
        }

        public static readonly BindableProperty IsAnalyzingProperty =
            BindableProperty.Create(nameof(IsAnalyzing), typeof(bool), typeof(ZXingScannerView), true);

        public bool IsAnalyzing
        {
            get => (bool)GetValue(IsAnalyzingProperty);
            set => SetValue(IsAnalyzingProperty, value);
        }

        /// <summary>
        /// A QR code holding <paramref name="text"/> is in front of the camera. Returns whether the view
        /// reported it (OnScanResult), which it does only while IsScanning and IsAnalyzing are set.
        /// </summary>
        public bool RaiseScanResult(string text)
        {
            if (!IsScanning || !IsAnalyzing)
                return false;

            OnScanResult?.Invoke(new Result(text, null, null, BarcodeFormat.QR_CODE));
            return true;
        }
    }
}
