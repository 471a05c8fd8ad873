// Stand-in for the Android head's IFileService: the app's files live in the host's data folder. Its
// documents (the training manual and the terms pages, which the Android head ships as assets) are blank
// placeholders the host writes at start when they are missing.
using System.IO;
using System.Text;
using Syvelia.Mobile.Core.Services;
using Xamarin.Essentials;

namespace Syvelia.Mobile.Host
{
    public sealed class FileService : IFileService
    {
        public static string DocumentsFolder => Path.Combine(HostPlatform.DataFolder, "documents");

        public static string StorageFolder => Path.Combine(HostPlatform.DataFolder, "files");

        /// <summary>Writes a blank PDF or HTML page for each named document missing from the documents folder.</summary>
        public static void WritePlaceholderDocuments(params string[] documentNames)
        {
            Directory.CreateDirectory(DocumentsFolder);
            foreach (var name in documentNames)
            {
                var path = Path.Combine(DocumentsFolder, name);
                if (!File.Exists(path))
                    File.WriteAllText(path, name.EndsWith(".pdf") ? BlankPdf : BlankHtml(Path.GetFileNameWithoutExtension(name)), new UTF8Encoding(false));
            }
        }

        public string GetStorageFolderPath()
        {
            Directory.CreateDirectory(StorageFolder);
            return StorageFolder;
        }

        public void OpenFile(string filePath, string fileName)
        {
            HostPlatform.Output.WriteLine($"open: {Path.Combine(filePath, fileName)}");
        }

        public string GetPlatformSpecificDocumentPath(string documentName) => Path.Combine(DocumentsFolder, documentName);

        public byte[] GetFileBuffer(string filePath) => File.ReadAllBytes(filePath);

        static string BlankHtml(string title) =>
            "<!DOCTYPE html>\n<html>\n<head><meta charset=\"utf-8\"><title>" + title + "</title></head>\n<body></body>\n</html>\n";

        // One blank A4 page.
        const string BlankPdf =
            "%PDF-1.4\n1 0 obj\n<< /Type /Catalog /Pages 2 0 R >>\nendobj\n2 0 obj\n<< /Type /Pages /Kids [3 0 R] /Count 1 >>\nendobj\n" +
            "3 0 obj\n<< /Type /Page /Parent 2 0 R /MediaBox [0 0 595 842] /Resources << >> >>\nendobj\n" +
            "xref\n0 4\n0000000000 65535 f \n0000000009 00000 n \n0000000058 00000 n \n0000000115 00000 n \n" +
            "trailer\n<< /Size 4 /Root 1 0 R >>\nstartxref\n203\n%%EOF\n";
    }
}
