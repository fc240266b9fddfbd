/*
 * Orders a group's notifications for display. Each notification goes through the caller's factory,
 * and those that yield no view model are dropped. Customized promo view models come first, and
 * within each of the two bands lower priority values come earlier. A priority comes from the view
 * model when it carries one; otherwise it is looked up by notification id, and an ignored id
 * borrows the priority of its not-ignored counterpart through a lazily built map.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using NorveVia.Kis.UI.NotificationCenter.ViewModel;
using NorveVia.Kis.UI.Services.NotificationCenter;
using NorveVia.Platform.NativeInterop.Eka.Bl.NotificationCenter;
using NorveVia.UI.Common.Collections;
using NorveVia.UI.Framework.Eka.Optional;

namespace NorveVia.Kis.UI.NotificationCenter.Service;

public sealed class NotificationsSorter
{
    /// <summary>
    /// The source pairs are (not-ignored, ignored) and are inverted here so the ignored id is the
    /// key; the map is built once, on first use.
    /// </summary>
    private static readonly Lazy<IDictionary<NotificationId, NotificationId>> _ignoredNotificationIdToNotIgnoredIdMap =
        new(() => NotificationExtensions.GetNotIgnoredNotificationIdToIgnoredNotificationIdMap().ToDictionaryWithDuplicates(x => x.Item2, x => x.Item1));

    #region public

    public IEnumerable<(Notification, NotificationViewModel)> GetSortedNotifications(NotificationGroup notificationGroup, Func<Notification, Option<NotificationViewModel>> notificationViewModelFactory) =>
        notificationGroup.Notifications.
            Select(notification => (notification, Option: notificationViewModelFactory(notification))).
            Where(x => x.Option.HasValue).
            Select(x => (x.notification, x.Option.Value)).
            Select(x => (x.Item2 is CustomizedPromoNotificationViewModel, Priority: GetNotificationPriority(x.notification.NotificationId, x.Item2), x.notification, x.Item2)).
            OrderByDescending(x => x.Item1).ThenBy(x => x.Priority).
            Select(x => (x.notification, x.Item4));

    #endregion
    internal static uint GetNotificationPriority(NotificationId notificationId, NotificationViewModel notificationViewModel)
    {
        // An ignored id with no map entry falls back to its own priority.
        var defaultPriority = NotificationsHelpers.IsIgnoredNotification(notificationId) &&
                              _ignoredNotificationIdToNotIgnoredIdMap.Value.TryGetValue(notificationId, out var notIgnoredNotificationId) ?
            NotificationsHelpers.GetNotificationPriority(notIgnoredNotificationId) :
            NotificationsHelpers.GetNotificationPriority(notificationId);

        return GetNotificationPriority(notificationViewModel, defaultPriority);
    }

    private static uint GetNotificationPriority(NotificationViewModel notificationViewModel, uint defaultPriority) => notificationViewModel switch
    {
        CustomizedPromoNotificationViewModel customizedPromoViewModel => customizedPromoViewModel.Priority,
        CustomizableNotificationViewModel customizableNotificationViewModel
            when customizableNotificationViewModel.CustomizedNotificationData is { HasValue: true, Value: var customizedNotificationData }
                 && customizedNotificationData.Priority != uint.MaxValue
            => customizedNotificationData.Priority,
        _ => defaultPriority
    };
}
