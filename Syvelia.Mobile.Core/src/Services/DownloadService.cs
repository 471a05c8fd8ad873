/*
 * Writes files into the app's storage folder, either from a base64 string or by streaming an HTTP
 * download to disk with progress reports, cancellation and an optional image resize. Both paths
 * get the folder from the platform IFileService, join it with the given file name and return the
 * full path. All file opening goes through OpenStream, which replaces the file when writing and
 * opens it in place for the resize step.
 */
using Syvelia.Mobile.Core.Models;
using Syvelia.Mobile.Core.Services.Dependency;
using System;
using System.IO;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace Syvelia.Mobile.Core.Services
{
    public class DownloadService : IDownloadService
    {
        /// <summary>
        /// One HttpClient per service instance, reused for every download.
        /// </summary>
        HttpClient _client;
        /// <summary>
        /// Used both as the read buffer size and as the FileStream buffer size.
        /// </summary>
        int bufferSize = 4095;
        public DownloadService()
        {
            _client = new HttpClient();
        }

        public async Task<string> SaveFile(string fileName, string base64File)
        {
            try
            {
                string root = Xamarin.Forms.DependencyService.Get<IFileService>().GetStorageFolderPath();

                var filePath = Path.Combine(root, fileName);

                // Invalid base64 throws FormatException before any file is opened, and the catch
                // rethrows it unchanged.
                byte[] bytes = Convert.FromBase64String(base64File);
                // Opening for write replaces an existing file, so none of its old bytes remain.
                using (var fileStream = OpenStream(filePath))
                {
                    await fileStream.WriteAsync(bytes, 0, bytes.Length);

                }
                return filePath;
            }
            catch (Exception)
            {
                throw;
            }
        }

        public async Task<string> DownloadFileAsync(FileDownloadModel downloadDetail, IProgress<double> progress, CancellationToken token)
        {
            try
            {
                // ResponseHeadersRead returns once the headers arrive, so the body is read in
                // chunks below instead of being buffered whole.
                var response = await _client.GetAsync(downloadDetail.URL, HttpCompletionOption.ResponseHeadersRead, token);

                if (!response.IsSuccessStatusCode)
                    throw new Exception($"The request returned with HTTP status code {response.StatusCode}");

                string fileName = downloadDetail.FileName;
                long totalData = downloadDetail.Size;

                // Progress relies on the Size given by the caller, not on response headers; -1
                // means unknown and turns reporting off.
                bool canSendProgress = totalData != -1 && progress != null;

                string root = Xamarin.Forms.DependencyService.Get<IFileService>().GetStorageFolderPath();

                var filePath = Path.Combine(root, fileName);

                // The storage root is saved under download_root only the first time; later
                // downloads keep the first stored value.
                if (Preferences.Get("download_root", string.Empty) == string.Empty)
                {
                    Preferences.Set("download_root", root);
                }

                using (var fileStream = OpenStream(filePath))
                using (var stream = await response.Content.ReadAsStreamAsync())
                {
                    long totalRead = 0L;
                    byte[] buffer = new byte[bufferSize];
                    bool isMoreDataToRead = true;

                    do
                    {
                        // Cancellation is checked before each read and also passed to ReadAsync.
                        token.ThrowIfCancellationRequested();

                        int read = await stream.ReadAsync(buffer, 0, buffer.Length, token);

                        if (read == 0)
                        {
                            isMoreDataToRead = false;
                        }
                        else
                        {
                            await fileStream.WriteAsync(buffer, 0, read);

                            totalRead += read;

                            if (canSendProgress)
                            {
                                // Reports a percentage from 0 to 100, e.g. 4095 bytes read of 8190
                                // reports 50.
                                progress.Report((totalRead * 1d) / (totalData * 1d) * 100);
                            }
                        }
                    }
                    while (isMoreDataToRead);

                }
                if(downloadDetail.ResizeImage)
                {
                     using (var ms = new MemoryStream())
                    using (var fileStream = OpenStream(filePath, FileAccess.ReadWrite))
                    {
                       
                        fileStream.CopyTo(ms);
                        byte[] imageResized = Xamarin.Forms.DependencyService.Get<IMediaService>().ResizeImage(ms.ToArray(), 640, 480);
                        // CopyTo leaves the position at the end, so it is reset to 0. SetLength(0)
                        // drops the old bytes, so a smaller resized image leaves no trailing data.
                        fileStream.Position = 0;
                        fileStream.SetLength(0);
                        await fileStream.WriteAsync(imageResized, 0, imageResized.Length);
                        
                    }
                }

                return filePath;
            }
            catch (Exception)
            {
                throw;
            }
        }

        

        private Stream OpenStream(string path, FileAccess access = FileAccess.Write)
        {
            // Write access uses FileMode.Create, which creates or truncates the file; any other
            // access uses OpenOrCreate to keep existing content. FileShare.Read lets other readers
            // open the file meanwhile.
            return new FileStream(path, access == FileAccess.Write ? FileMode.Create : FileMode.OpenOrCreate, access, FileShare.Read, bufferSize);
        }
    }
}
