/*
 * Defines the notification kinds, plus a controller that shows a notification by type and exposes
 * a NotificationReceived event carrying the type.
 */
using System;

namespace NorveVia.Kart.UI.Services.Notifications
{
    public enum NotificationType
    {
        Activate,
        Feedback
    }

    public interface INotificationsController
    {
        event Action<NotificationType> NotificationReceived;
        void ShowNotification(NotificationType type);
    }
}
