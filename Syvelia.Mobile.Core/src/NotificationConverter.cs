/*
 * Works one way only: Convert first normalises the bound value, then returns a colour through
 * FindColor or a glyph string, depending on the binding's target type.
 */
using System;
using System.Globalization;
using Xamarin.Forms;

namespace Syvelia.Mobile.Core
{
    /// <summary>
    /// Turns a NotificationType into the dialog's icon: the glyph (icon font) when the target is
    /// text, and the theme's status colour when the target is a Color.
    /// </summary>
    public class NotificationConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Anything that is not a NotificationType, null included, is treated as Warning.
            var notificationType = value is NotificationType type ? type : NotificationType.Warning;

            // Only an exact Color target gets a colour; any other target type, string included,
            // gets a glyph.
            if (targetType == typeof(Color))
            {
                switch (notificationType)
                {
                    case NotificationType.Success: return FindColor("OkColor", Color.Green);
                    case NotificationType.Error: return FindColor("ErrorColor", Color.Red);
                    case NotificationType.Notification: return FindColor("NotificationColor", Color.Blue);
                    default: return FindColor("WarningColor", Color.Orange);
                }
            }

            // Warning and Notification share the information glyph, so only their colours tell
            // them apart.
            switch (notificationType)
            {
                case NotificationType.Success: return "\uE93A";  // check mark
                case NotificationType.Error: return "\uE945";    // cross
                default: return "\uE9B1";                        // information sign
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// The resource wins when Application.Current exists and the key holds a Color; otherwise
        /// the fallback is used, so a missing OkColor gives Color.Green.
        /// </summary>
        static Color FindColor(string key, Color fallback)
        {
            if (Application.Current != null && Application.Current.Resources.TryGetValue(key, out var color) && color is Color)
            {
                return (Color)color;
            }
            return fallback;
        }
    }
}
