// Stand-in for Microsoft.AppCenter.Crashes, which no registry here serves.
// Errors are recorded in Microsoft.AppCenter.AppCenterRecord instead of being sent.
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Microsoft.AppCenter.Crashes
{
    public class ErrorReport
    {
        public ErrorReport(Exception exception)
        {
            Id = Guid.NewGuid().ToString();
            AppErrorTime = DateTimeOffset.Now;
            Exception = exception;
        }

        public string Id { get; }

        public DateTimeOffset AppErrorTime { get; }

        public Exception Exception { get; }

        public override string ToString()
        {
            return Id + " " + AppErrorTime.ToString("u") + " " + Exception;
        }
    }

    public class Crashes
    {
        /// <summary>The crash of the previous session; null (no crash) unless the host sets one.</summary>
        public static ErrorReport LastSessionCrashReport { get; set; }

        public static void TrackError(Exception exception, IDictionary<string, string> properties = null)
        {
            AppCenterRecord.Add(new AppCenterEntry("Error", exception?.GetType().Name, properties, exception));
        }

        public static Task<ErrorReport> GetLastSessionCrashReportAsync()
        {
            return Task.FromResult(LastSessionCrashReport);
        }
    }
}
