namespace Syvelia.Mobile.Core
{
    /// <summary>
    /// The kind of message a dialog shows. Its name is the dialog's heading when no topic is
    /// given, and NotificationConverter turns it into the dialog's icon and its colour.
    /// </summary>
    public enum NotificationType
    {
        Success,
        Warning,
        Error,
        Notification
    }
}
