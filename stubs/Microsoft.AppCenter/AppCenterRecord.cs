// Stand-in for Microsoft.AppCenter: what the app sent to the analytics service, written one line an entry
// (not part of the real library).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace Microsoft.AppCenter
{
    public class AppCenterEntry
    {
        public AppCenterEntry(string kind, string name, IDictionary<string, string> properties, Exception exception)
        {
            Kind = kind;
            Name = name;
            Properties = properties == null
                ? new Dictionary<string, string>()
                : new Dictionary<string, string>(properties);
            Exception = exception;
        }

        /// <summary>"Start", "UserId", "Event" or "Error".</summary>
        public string Kind { get; }

        /// <summary>The services started, the user id, the event name or the exception type.</summary>
        public string Name { get; }

        public IReadOnlyDictionary<string, string> Properties { get; }

        public Exception Exception { get; }

        public override string ToString()
        {
            var properties = string.Join(", ", Properties.Select(p => p.Key + "=" + p.Value));
            var text = "[AppCenter] " + Kind + " " + Name + (properties.Length > 0 ? " {" + properties + "}" : "");
            return Exception == null ? text : text + ": " + Exception.Message;
        }
    }

    public static class AppCenterRecord
    {
        /// <summary>Where each entry is written as one line; Console.Out unless the host sets another (null: silent).</summary>
        public static TextWriter Output { get; set; } = Console.Out;

        internal static void Add(AppCenterEntry entry)
        {
            Output?.WriteLine(entry.ToString());
        }
    }
}
