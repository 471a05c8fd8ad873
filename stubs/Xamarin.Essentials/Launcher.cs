// Stand-in for Xamarin.Essentials.Launcher: reports on HostPlatform.Output the address the device would open
// and keeps the last one.
using System;
using System.Threading.Tasks;

namespace Xamarin.Essentials
{
    public static class Launcher
    {
        /// <summary>The last address opened.</summary>
        public static Uri LastUri { get; private set; }

        public static Task OpenAsync(Uri uri)
        {
            LastUri = uri;
            HostPlatform.Output.WriteLine($"open: {uri}");
            return Task.CompletedTask;
        }
    }
}
