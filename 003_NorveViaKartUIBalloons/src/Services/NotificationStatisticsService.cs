/*
 * Turns a balloon notification into a statistics record and passes it to the UI statistics
 * handler. The record copies the notification's id, sound, severity, toast and display-mode
 * settings, and adds the full runtime type name of its Data.
 */
namespace NorveVia.Kart.UI.Balloons.Services
{
    using NorveVia.UI.Framework.Guards;
    using NorveVia.UI.Platform.Balloons;
    using NorveVia.UI.Platform.Services.Statistics;

    /// <summary>
    /// Helper class with methods for notification statistics.
    /// </summary>
    public sealed class NotificationStatisticsService : INotificationStatisticsService
    {
        private readonly UIStatisticsHandler _uiStatistics;

        public NotificationStatisticsService(UIStatisticsHandler uiStatistics)
        {
            // The handler is checked for null once, here, so SendStatistics can use it without
            // checking again.
            _uiStatistics = uiStatistics.EnsureArgumentIsNotNull(nameof(uiStatistics));
        }

        public void SendStatistics(BalloonNotification notification)
        {
            notification.ArgumentIsNotNull(nameof(notification));
            // Data is checked separately because the record reads Data.GetType(), which would
            // throw on a null Data.
            notification.Data.ArgumentIsNotNull($"{nameof(notification)}.{nameof(notification.Data)}");

            var statistics = new BalloonNotificationStatistics
            {
                NotificationId = notification.RawNotificationId,
                PlaySound = notification.PlaySound,
                Severity = notification.Severity,
                ShowToast = notification.ShowToast,
                DisplayMode = notification.DisplayMode,
                NotificationType = notification.Data.GetType().FullName,
            };
            // The raw notification id is passed both as the event key and inside the record
            // itself.
            _uiStatistics.SendNotificationEvent(notification.RawNotificationId, statistics);
        }
    }
}
