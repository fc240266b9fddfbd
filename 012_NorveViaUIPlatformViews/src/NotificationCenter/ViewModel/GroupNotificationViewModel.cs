/*
 * Represents a notification group that carries only an id and a severity.
 */
namespace NorveVia.UI.Platform.Views.NotificationCenter.ViewModel
{
    using NorveVia.Platform.NativeInterop.Eka.Bl.NotificationCenter;

    public sealed class GroupNotificationViewModel : BaseNotificationViewModel
    {
        /// <summary>
        /// Groups always get NotificationCommands.Empty, so they expose no actions of their own.
        /// </summary>
        public GroupNotificationViewModel(string notificationId, NotificationSeverity severity)
            : base(notificationId, severity, NotificationCommands.Empty)
        {
        }
    }
}
