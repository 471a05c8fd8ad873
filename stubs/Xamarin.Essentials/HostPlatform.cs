// Stand-in for Xamarin.Essentials' platform hooks: what a phone's platform gives Essentials, the host gives
// here. The host sets the data folder, its main-thread loop and the writer that shows what a device would open.
using System;
using System.IO;

namespace Xamarin.Essentials
{
    public static class HostPlatform
    {
        /// <summary>Folder holding the app's private data (SecureStorage and Preferences files).</summary>
        public static string DataFolder { get; set; }

        /// <summary>Queues work on the host's main thread.</summary>
        public static Action<Action> BeginInvokeOnMainThread { get; set; }

        /// <summary>True on the host's main thread.</summary>
        public static Func<bool> IsMainThread { get; set; }

        /// <summary>Where Share, Launcher and FilePicker report what the device would open.</summary>
        public static TextWriter Output { get; set; } = Console.Out;
    }
}
