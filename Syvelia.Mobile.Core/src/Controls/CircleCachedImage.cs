using Xamarin.Forms;

namespace Syvelia.Mobile.Core
{
    /// <summary>
    /// A round image (an avatar). The platform clips it to a circle; here it is a plain Image.
    /// </summary>
    public class CircleCachedImage : Image
    {
    }
}
