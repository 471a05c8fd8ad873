/*
 * Declares a Xamarin.Forms view whose one piece of state is a bindable Camera option, which
 * defaults to CameraOptions.Rear and binds two-way by default.
 */
using Xamarin.Forms;

namespace Syvelia.Mobile.Core.Renderers
{
    public class CameraView : View
    {
        public CameraOptions Camera
        {
            get { return (CameraOptions)GetValue(CameraProperty); }
            set { SetValue(CameraProperty, value); }
        }

        public static readonly BindableProperty CameraProperty = BindableProperty.Create(nameof(Camera), typeof(CameraOptions), typeof(CameraView), CameraOptions.Rear, BindingMode.TwoWay);
    }
}
