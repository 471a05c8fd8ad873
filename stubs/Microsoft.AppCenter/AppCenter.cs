// Stand-in for Microsoft.AppCenter (AppCenter), which no registry here serves.
// Nothing is sent anywhere: every call is written to AppCenterRecord's Output.
using System;

namespace Microsoft.AppCenter
{
    public static class AppCenter
    {
        public static void Start(string appSecret, params Type[] services)
        {
            var names = Array.ConvertAll(services ?? new Type[0], t => t.Name);
            AppCenterRecord.Add("Start", string.Join(",", names));
        }

        public static void SetUserId(string userId)
        {
            AppCenterRecord.Add("UserId", userId);
        }
    }
}
