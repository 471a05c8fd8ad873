/*
 * Saves a base64 file under a name. Alternatively, downloads a file described by a
 * FileDownloadModel while reporting double progress and taking a cancellation token. Both return a
 * string.
 */
using Syvelia.Mobile.Core.Models;
using Syvelia.Mobile.Core.ViewModels.Base;
using System.Threading;
using System.Threading.Tasks;

namespace Syvelia.Mobile.Core.Services
{
    public interface IDownloadService
    {
        Task<string> SaveFile(string fileName, string base64File);

        Task<string> DownloadFileAsync(FileDownloadModel downloadDetail, System.IProgress<double> progress, CancellationToken token);
    }
}
