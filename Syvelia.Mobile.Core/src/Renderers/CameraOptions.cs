/*
 * Camera choice. Implicit values make Rear 0, which is also the default, and Front 1.
 */
using Xamarin.Forms;
namespace Syvelia.Mobile.Core.Renderers
{
    public enum CameraOptions
    {
        Rear,
        Front
    }
}
