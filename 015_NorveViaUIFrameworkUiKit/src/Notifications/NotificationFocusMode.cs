namespace NorveVia.UI.Framework.UiKit.Notifications
{
    /// <summary>
    /// Defines focus takeover mode for notification window.
    /// </summary>
    public enum NotificationFocusMode
    {
        /// <summary>
        /// Notification window is not activated.
        /// </summary>
        None = 0,

        /// <summary>
        /// Notification window is always activated when it is shown.
        /// </summary>
        FocusAlways,

        /// <summary>
        /// Notification window is activated only when no other application window have focus.
        /// </summary>
        FocusIfNotFocused
    }
}
