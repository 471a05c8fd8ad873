// Stand-in for Plugin.Media.Abstractions (IMedia, MediaFile, options), which no registry here serves.
using System;
using System.IO;
using System.Threading.Tasks;

namespace Plugin.Media.Abstractions
{
    public interface IMedia
    {
        Task<bool> Initialize();

        bool IsCameraAvailable { get; }

        bool IsTakePhotoSupported { get; }

        Task<MediaFile> TakePhotoAsync(StoreCameraMediaOptions options);

        Task<MediaFile> PickPhotoAsync(PickMediaOptions options = null);
    }

    public class StoreCameraMediaOptions
    {
        /// <summary>Folder under the media root that the photo is saved in.</summary>
        public string Directory { get; set; }

        /// <summary>File name of the photo.</summary>
        public string Name { get; set; }
    }

    public class PickMediaOptions
    {
    }

    /// <summary>A photo file; each GetStream call opens it anew.</summary>
    public sealed class MediaFile : IDisposable
    {
        private readonly Func<Stream> _streamGetter;

        public MediaFile(string path, Func<Stream> streamGetter)
        {
            Path = path;
            _streamGetter = streamGetter;
        }

        public string Path { get; }

        public Stream GetStream()
        {
            return _streamGetter();
        }

        /// <summary>Holds nothing open: each stream from GetStream is the caller's to dispose.</summary>
        public void Dispose()
        {
        }
    }
}
