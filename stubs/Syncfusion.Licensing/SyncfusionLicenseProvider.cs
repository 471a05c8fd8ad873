// Stand-in for Syncfusion.Licensing (SyncfusionLicenseProvider), which no registry here serves.
// The licence check stays in force: this stand-in refuses every key, so the app runs unlicensed.
using System;

namespace Syncfusion.Licensing
{
    public static class SyncfusionLicenseProvider
    {
        /// <summary>Refuses the key without throwing, says so on the console; the key itself is not kept.</summary>
        public static void RegisterLicense(string licenseKey)
        {
            Console.Out.WriteLine("[Syncfusion] " + (string.IsNullOrWhiteSpace(licenseKey)
                ? "No licence key was given; running unlicensed."
                : "The licence key was refused; running unlicensed."));
        }
    }
}
