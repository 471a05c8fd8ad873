// Stand-in for the Android head's IMediaService: the image is decoded, scaled to the given size and
// encoded again as JPEG, with SkiaSharp in place of Android's bitmap classes.
using Syvelia.Mobile.Core.Services.Dependency;
using SkiaSharp;

namespace Syvelia.Mobile.Host
{
    public sealed class MediaService : IMediaService
    {
        public byte[] ResizeImage(byte[] imageData, float width, float height)
        {
            using (var original = SKBitmap.Decode(imageData))
            using (var resized = original.Resize(new SKImageInfo((int)width, (int)height), SKFilterQuality.Medium))
            using (var image = SKImage.FromBitmap(resized))
            using (var data = image.Encode(SKEncodedImageFormat.Jpeg, 100))
                return data.ToArray();
        }
    }
}
