// Stand-in for Xamarin.Essentials.MainThread: the host's main-thread loop (HostPlatform). As on a device,
// work asked for on the main thread runs at once.
using System;

namespace Xamarin.Essentials
{
    public static class MainThread
    {
        public static bool IsMainThread => HostPlatform.IsMainThread();

        public static void BeginInvokeOnMainThread(Action action)
        {
            if (IsMainThread)
                action();
            else
                HostPlatform.BeginInvokeOnMainThread(action);
        }
    }
}
