/*
 * Plain property bag holding a file's URL, byte size, display size, name, Base64 content and a
 * resize flag, with no logic.
 */
namespace Syvelia.Mobile.Core.Models
{
    public class FileDownloadModel
    {
        public FileDownloadModel()
        {
        }

        public string URL { get; set; }
        public long Size { get; set; }
        public string sizeDisplay { get; set; }
        public string FileName { get; set; }
        public string Base64 { get; set; }
        public bool ResizeImage { get; set; }
    }
}
