// Stand-in for Syncfusion.Licensing (SyncfusionLicenseProvider), which no registry here serves.
// The licence check stays in force: this stand-in refuses every key, so the app runs unlicensed.
using System;
using System.IO;

namespace Syncfusion.Licensing
{
    public static class SyncfusionLicenseProvider
    {
        private static readonly object Gate = new object();

        /// <summary>Always false: no key passes this stand-in.</summary>
        public static bool IsLicensed => false;

        /// <summary>Why the last key was refused; null until RegisterLicense is called.</summary>
        public static string LicenseRefused { get; private set; }

        /// <summary>How many keys were offered (and refused).</summary>
        public static int RefusedCount { get; private set; }

        /// <summary>Where the refusal is reported; Console.Out unless the host sets another (null: silent).</summary>
        public static TextWriter Output { get; set; } = Console.Out;

        /// <summary>Refuses the key without throwing; the key itself is not kept.</summary>
        public static void RegisterLicense(string licenseKey)
        {
            lock (Gate)
            {
                RefusedCount++;
                LicenseRefused = string.IsNullOrWhiteSpace(licenseKey)
                    ? "No licence key was given; running unlicensed."
                    : "The licence key was refused; running unlicensed.";
                Output?.WriteLine("[Syncfusion] " + LicenseRefused);
            }
        }
    }
}
