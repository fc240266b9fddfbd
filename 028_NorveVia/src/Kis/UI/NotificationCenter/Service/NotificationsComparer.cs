/*
 * Equality comparer for native notification-center notifications. Equals returns true for the same
 * reference or two nulls and false when only one side is null, then defers to the notification's
 * own Equals.
 */
using System.Collections.Generic;
using NorveVia.UI.Core.Notifications;
using Notification = NorveVia.Platform.NativeInterop.Eka.Bl.NotificationCenter.Notification;

namespace NorveVia.Kis.UI.NotificationCenter.Service
{
    public sealed class NotificationsComparer : IEqualityComparer<Notification>
    {
        public bool Equals(Notification? x, Notification? y)
        {
            if(ReferenceEquals(x,y))
            {
                return true;
            }

            if (x is null || y is null)
            {
                return false;
            }

            return x.Equals(y);
        }

        public int GetHashCode(Notification notification)
        {
            if(notification is null)
            {
                return default;
            }

            // The hash XORs the identifier, severity and number of allowed actions, so a null
            // notification hashes to 0 instead of throwing.
            return notification.NotificationId.GetHashCode() ^
                   notification.Severity.GetHashCode() ^
                   notification.AllowedActions.Count.GetHashCode();
        }
    }
}
