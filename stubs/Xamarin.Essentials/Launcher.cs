// Stand-in for Xamarin.Essentials.Launcher: reports on HostPlatform.Output the address the device would open.
using System;
using System.Threading.Tasks;

namespace Xamarin.Essentials
{
    public static class Launcher
    {
        public static Task OpenAsync(Uri uri)
        {
            HostPlatform.Output.WriteLine($"open: {uri}");
            return Task.CompletedTask;
        }
    }
}
