// Stand-in for Xamarin.Essentials.FilePicker: the user "picks" the file the host is told to use
// (FilePicker.FilePath); no file means the user cancelled. It reports the pick on HostPlatform.Output.
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Xamarin.Essentials
{
    public static class FilePicker
    {
        /// <summary>The file the user picks next; null when the user cancels.</summary>
        public static string FilePath { get; set; }

        public static Task<FileResult> PickAsync(PickOptions options = null)
        {
            HostPlatform.Output.WriteLine($"file picker: \"{options?.PickerTitle}\" -> {FilePath ?? "cancelled"}");
            return Task.FromResult(FilePath == null ? null : new FileResult(FilePath));
        }
    }

    public class PickOptions
    {
        public string PickerTitle { get; set; }

        public FilePickerFileType FileTypes { get; set; }
    }

    public class FilePickerFileType
    {
        readonly IDictionary<DevicePlatform, IEnumerable<string>> _fileTypes;

        public FilePickerFileType(IDictionary<DevicePlatform, IEnumerable<string>> fileTypes)
        {
            _fileTypes = fileTypes;
        }
    }
}
