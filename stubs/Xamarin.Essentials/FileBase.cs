// Stand-in for Xamarin.Essentials' file types (FileBase, FileResult, ShareFile): a file on the host's disk.
using System.IO;
using System.Threading.Tasks;

namespace Xamarin.Essentials
{
    /// <summary>
    /// Unlike Essentials' FileBase, this has no ContentType property.
    /// </summary>
    public abstract class FileBase
    {
        protected FileBase(string fullPath)
        {
            FullPath = fullPath;
            FileName = Path.GetFileName(fullPath);
        }

        public string FullPath { get; set; }

        public string FileName { get; set; }

        public Task<Stream> OpenReadAsync() => Task.FromResult<Stream>(File.OpenRead(FullPath));
    }

    public class FileResult : FileBase
    {
        public FileResult(string fullPath)
            : base(fullPath)
        {
        }
    }

    public class ShareFile : FileBase
    {
        public ShareFile(string fullPath)
            : base(fullPath)
        {
        }
    }
}
