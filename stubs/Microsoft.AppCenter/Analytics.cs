// Stand-in for Microsoft.AppCenter.Analytics, which no registry here serves.
// Events are written out through Microsoft.AppCenter.AppCenterRecord instead of being sent.
using System.Collections.Generic;

namespace Microsoft.AppCenter.Analytics
{
    public class Analytics
    {
        public static void TrackEvent(string name, IDictionary<string, string> properties = null)
        {
            AppCenterRecord.Add("Event", name, properties);
        }
    }
}
