/*
 * Builds a view model from a Notification by passing its id and severity to the base constructor.
 */
namespace NorveVia.UI.Platform.Views.NotificationCenter.ViewModel
{
    using Services.NotificationCenter;

    public class NotificationViewModel : BaseNotificationViewModel
    {
        /// <summary>
        /// The notification is read in the base call, so it must be non-null.
        /// </summary>
        public NotificationViewModel(
            Notification notification,
            NotificationCommands commands)
            : base(notification.NotificationId, notification.Severity, commands)
        {
        }
    }
}
