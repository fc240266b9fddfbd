/*
 * Formats a Notification as one diagnostic line and builds pairs linking each recommendation
 * notification id to its ignored counterpart.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using NorveVia.Platform.NativeInterop.Eka.Bl.NotificationCenter;

namespace NorveVia.Kis.UI.Services.NotificationCenter;

public static class NotificationExtensions
{
	public static string Dump(this Notification n) =>
		$"{nameof(n.NotificationId)}={n.NotificationId}, {nameof(n.Severity)}={n.Severity}" +
		$", {nameof(n.AllowedActions)}=[{string.Join(", ", n.AllowedActions)}]";

	/// <summary>
	/// The result is lazy, so the enum is scanned again on each enumeration. Ids with no ignored
	/// counterpart become a pair of InvalidNotificationId, which the last Where drops unless -1 is
	/// a defined member.
	/// </summary>
	public static IEnumerable<(NotificationId, NotificationId)> GetNotIgnoredNotificationIdToIgnoredNotificationIdMap()
	{
		return Enum.GetValues<NotificationId>()
			.Where(notificationId => NotificationsHelpers.IsRecommendationNotification(notificationId))
			.Select(
				notificationId => NotificationsHelpers.TryGetIgnoredNotificationId(
					notificationId,
					out NotificationId ignoredNotificationId)
					? (notificationId, ignoredNotificationId)
					: (InvalidNotificationId, InvalidNotificationId))
			.Where(x => Enum.IsDefined(x.Item1));
	}

	private static NotificationId InvalidNotificationId => unchecked((NotificationId)(-1));
}
