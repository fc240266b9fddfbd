namespace NorveVia.UI.Platform.Balloons
{
    using NorveVia.UI.Framework.Guards;

    /// <summary>
    /// Balloon window controller.
    /// </summary>
    public interface INotificationWindowController
    {
        /// <summary>
        /// Shows the notification.
        /// </summary>
        /// <param name="notification">The notification.</param>
        /// <returns>True if the notification is shown successfully; otherwise - False.</returns>
        bool ShowNotification(BalloonNotification notification);
    }
}
