// Stand-in for Plugin.Media (CrossMedia), which no registry here serves.
// The camera and the gallery are devices: each gives a blank placeholder PNG, saved under the host's RootFolder.
using System;
using System.IO;
using System.Threading.Tasks;
using Plugin.Media.Abstractions;

namespace Plugin.Media
{
    public static class CrossMedia
    {
        private static IMedia _current;

        /// <summary>The media service, a MediaImplementation.</summary>
        public static IMedia Current => _current ?? (_current = new MediaImplementation());
    }

    public class MediaImplementation : IMedia
    {
        /// <summary>Folder under which taken photos are saved (the temp folder's PluginMedia unless set).</summary>
        public string RootFolder { get; set; } = Path.Combine(Path.GetTempPath(), "PluginMedia");

        public bool IsCameraAvailable => true;

        public bool IsTakePhotoSupported => true;

        public Task<bool> Initialize()
        {
            return Task.FromResult(true);
        }

        public Task<MediaFile> TakePhotoAsync(StoreCameraMediaOptions options)
        {
            var folder = Path.Combine(RootFolder, options?.Directory ?? string.Empty);
            var name = string.IsNullOrEmpty(options?.Name) ? "IMG_" + DateTime.Now.ToString("yyyyMMdd_HHmmss") + ".jpg" : options.Name;
            Directory.CreateDirectory(folder);
            var path = Path.Combine(folder, name);
            File.WriteAllBytes(path, PlaceholderImage.Png());
            return Task.FromResult(Open(path));
        }

        public Task<MediaFile> PickPhotoAsync(PickMediaOptions options = null)
        {
            Directory.CreateDirectory(RootFolder);
            var path = Path.Combine(RootFolder, "gallery_placeholder.png");
            File.WriteAllBytes(path, PlaceholderImage.Png());
            return Task.FromResult(Open(path));
        }

        private static MediaFile Open(string path)
        {
            return new MediaFile(path, () => File.OpenRead(path));
        }
    }
}
