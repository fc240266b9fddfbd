using System;

namespace NorveVia.Kart.UI.Services.Notifications
{
    /// <summary>
    /// Hands each notification that is shown on to the subscribers of NotificationReceived.
    /// </summary>
    public sealed class NotificationsController : INotificationsController
    {
        public event Action<NotificationType> NotificationReceived;

        public void ShowNotification(NotificationType type) => NotificationReceived?.Invoke(type);
    }
}
