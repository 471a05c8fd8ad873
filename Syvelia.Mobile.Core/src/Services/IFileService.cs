/*
 * Synchronous file helpers: storage folder path, platform document path, opening a file and
 * reading its bytes.
 */
namespace Syvelia.Mobile.Core.Services
{
    public interface IFileService
    {
        string GetStorageFolderPath();

        void OpenFile(string filePath, string fileName);

        string GetPlatformSpecificDocumentPath(string documentName);

        byte[] GetFileBuffer(string filePath);
    }
}
