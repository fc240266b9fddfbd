/*
 * Turns a balloon notification into a statistics record and sends it through UIStatisticsHandler,
 * keyed by the notification's raw id.
 */
using NorveVia.UI.Platform.Balloons;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Platform.Services.Statistics;

namespace NorveVia.Kes.UI.Balloons.Services
{
	public class KesNotificationStatisticsService : INotificationStatisticsService
	{
		private readonly UIStatisticsHandler _uiStatistics;
		public KesNotificationStatisticsService(UIStatisticsHandler uiStatistics)
		{
			Guard.ArgumentIsNotNull(uiStatistics);
			_uiStatistics = uiStatistics;
		}
		public void SendStatistics(BalloonNotification notification)
		{
			Guard.ArgumentIsNotNull(notification);
			// Data must be non-null because its runtime type's full name is recorded as
			// NotificationType.
			Guard.ArgumentIsNotNull(notification.Data);
			BalloonNotificationStatistics stat = new BalloonNotificationStatistics
			{
				NotificationId = notification.RawNotificationId,
				PlaySound = notification.PlaySound,
				Severity = notification.Severity,
				ShowToast = notification.ShowToast,
				DisplayMode = notification.DisplayMode,
				NotificationType = notification.Data.GetType().FullName
			};
			// The raw id is passed both as the event key and inside the record.
			_uiStatistics.SendNotificationEvent(notification.RawNotificationId, stat);
    }
	}
}
