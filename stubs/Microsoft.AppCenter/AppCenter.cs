// Stand-in for Microsoft.AppCenter (AppCenter), which no registry here serves.
// Nothing is sent anywhere: every call is recorded in AppCenterRecord and written to its Output.
using System;

namespace Microsoft.AppCenter
{
    public static class AppCenter
    {
        public static bool Configured { get; private set; }

        public static string UserId { get; private set; }

        public static void Start(string appSecret, params Type[] services)
        {
            Configured = true;
            var names = Array.ConvertAll(services ?? new Type[0], t => t.Name);
            AppCenterRecord.Add(new AppCenterEntry("Start", string.Join(",", names), null, null));
        }

        public static void SetUserId(string userId)
        {
            UserId = userId;
            AppCenterRecord.Add(new AppCenterEntry("UserId", userId, null, null));
        }
    }
}
