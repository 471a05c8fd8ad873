/*
 * Resizes image bytes to a given width and height and returns new bytes.
 */
namespace Syvelia.Mobile.Core.Services.Dependency
{
    public interface IMediaService
    {
        byte[] ResizeImage(byte[] imageData, float width, float height);
    }
}
