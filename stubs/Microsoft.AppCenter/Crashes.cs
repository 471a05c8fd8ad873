// Stand-in for Microsoft.AppCenter.Crashes, which no registry here serves.
// Errors are written out through Microsoft.AppCenter.AppCenterRecord instead of being sent.
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Microsoft.AppCenter.Crashes
{
    public class ErrorReport
    {
    }

    public class Crashes
    {
        public static void TrackError(Exception exception, IDictionary<string, string> properties = null)
        {
            AppCenterRecord.Add("Error", exception?.GetType().Name, properties, exception);
        }

        /// <summary>The crash of the previous session: none here.</summary>
        public static Task<ErrorReport> GetLastSessionCrashReportAsync()
        {
            return Task.FromResult<ErrorReport>(null);
        }
    }
}
