// Stand-in for Xamarin.Essentials.Share: reports on HostPlatform.Output what the share sheet would be given.
using System.Threading.Tasks;

namespace Xamarin.Essentials
{
    public static class Share
    {
        public static Task RequestAsync(ShareTextRequest request)
        {
            HostPlatform.Output.WriteLine($"share: text \"{request.Title}\"{System.Environment.NewLine}{request.Text}");
            return Task.CompletedTask;
        }

        public static Task RequestAsync(ShareFileRequest request)
        {
            HostPlatform.Output.WriteLine($"share: file \"{request.Title}\" {request.File.FullPath}");
            return Task.CompletedTask;
        }
    }

    public abstract class ShareRequestBase
    {
        public string Title { get; set; }
    }

    /// <summary>
    /// Essentials' ShareTextRequest also carries Subject and Uri, but this one has only Title and
    /// Text.
    /// </summary>
    public class ShareTextRequest : ShareRequestBase
    {
        public string Text { get; set; }
    }

    public class ShareFileRequest : ShareRequestBase
    {
        public ShareFile File { get; set; }
    }
}
