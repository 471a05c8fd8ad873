// Stand-in for Microsoft.AppCenter: what the app sent to the analytics service, written one line an entry
// (not part of the real library).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace Microsoft.AppCenter
{
    public static class AppCenterRecord
    {
        /// <summary>Where each entry is written as one line; Console.Out unless the host sets another (null: silent).</summary>
        public static TextWriter Output { get; set; } = Console.Out;

        /// <summary>kind: "Start", "UserId", "Event" or "Error"; name: the services started, the user id, the event name or the exception type.</summary>
        internal static void Add(string kind, string name, IDictionary<string, string> properties = null, Exception exception = null)
        {
            var text = "[AppCenter] " + kind + " " + name;
            if (properties != null && properties.Count > 0)
                text += " {" + string.Join(", ", properties.Select(p => p.Key + "=" + p.Value)) + "}";
            Output?.WriteLine(exception == null ? text : text + ": " + exception.Message);
        }
    }
}
