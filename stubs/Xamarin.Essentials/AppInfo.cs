// Stand-in for Xamarin.Essentials.AppInfo and DeviceInfo: the values the host's app and device report.
namespace Xamarin.Essentials
{
    public static class AppInfo
    {
        public static string VersionString { get; set; } = "1.0";

        public static string BuildString { get; set; } = "1";
    }

    public static class DeviceInfo
    {
        /// <summary>The device model; the host or a test sets it to act as a given phone.</summary>
        public static string Model { get; set; } = "Host stand-in";
    }
}
