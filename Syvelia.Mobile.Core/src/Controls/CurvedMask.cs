using Xamarin.Forms;

namespace Syvelia.Mobile.Core
{
    /// <summary>
    /// A curved edge filled with MaskColor, laid over a header; the platform draws the curve.
    /// </summary>
    public class CurvedMask : View
    {
        public static readonly BindableProperty MaskColorProperty =
            BindableProperty.Create(nameof(MaskColor), typeof(Color), typeof(CurvedMask), Color.Default);

        public Color MaskColor
        {
            get => (Color)GetValue(MaskColorProperty);
            set => SetValue(MaskColorProperty, value);
        }
    }
}
