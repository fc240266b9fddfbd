namespace NorveVia.Kis.UI.NotificationCenter.ViewModel.Factory
{
    using NorveVia.Platform.NativeInterop.Eka.Bl.NotificationCenter;

    /// <summary>
    /// The view models of the bases notifications: a running update or rollback shows its
    /// progress, every other bases state is a plain problem notification with its commands.
    /// </summary>
    public partial class BasesNotificationsFactory
    {
        private NotificationViewModel CreateBasesViewModel(Notification notification)
        {
            var builder = new NotificationBuilder<ProblemNotificationViewModel>(_container, notification, this);

            switch (notification.NotificationId)
            {
                case NotificationId.BasesUpdateInProgress:
                case NotificationId.ObsoletteBasesUpdateInProgress:
                case NotificationId.BasesRollbackInProgress:
                case NotificationId.ObsoletteBasesRollbackInProgress:
                    return builder.Build<UpdatingStateNotificationViewModel>();
                default:
                    return builder.Build<ProblemNotificationViewModel>();
            }
        }
    }
}
