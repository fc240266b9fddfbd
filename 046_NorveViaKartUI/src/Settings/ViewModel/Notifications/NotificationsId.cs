/*
 * Builds notification identifiers by shifting the severity left sixteen bits and OR-ing in the
 * event number.
 */
using NorveVia.Platform.NativeInterop.Eka.ProductPlatform;

namespace NorveVia.Kart.UI.Settings.ViewModel.Notifications
{
	public static class NotificationsId
	{
		public static uint FileIsSafeNotificationId { get; } = GetNotificationId(NotificationSeverity.Info, 3901u);

		public static uint GetNotificationId(NotificationSeverity severity, uint eventId)
		{
			return (uint)severity << 16 | eventId;
		}
	}
}
