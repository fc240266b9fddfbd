/*
 * Reports each shown balloon to the UI statistics handler and, for IPM text balloons, also to the
 * IPM statistics service. SendStatistics copies the notification's display settings and the full
 * name of its data type into one record, then sends that record keyed by the raw notification id.
 */
namespace NorveVia.Kis.UI.Balloons.Services
{
    using NorveVia.UI.Common.Ipm;
    using NorveVia.UI.Framework.Guards;
    using NorveVia.UI.Platform.Balloons;
    using NorveVia.UI.Platform.Services.Statistics;
    using NorveVia.Platform.NativeInterop.Eka.Bl.Balloons;
    using NorveVia.Platform.NativeInterop.Eka.Ipm.Balloons;
    using NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Bl.Statistics.Ipm;

    public class NotificationStatisticsService : INotificationStatisticsService
    {
        private readonly UIStatisticsHandler _uiStatistics;
        private readonly IIpmStatisticsService _ipmStatisticsService;

        /// <summary>
        /// Initializes a new instance of the NotificationStatisticsService class.
        /// </summary>
        /// <param name="uiStatistics">UI statistics handler.</param>
        /// <param name="ipmStatisticsService">Ipm statistics service.</param>
        public NotificationStatisticsService(UIStatisticsHandler uiStatistics, IIpmStatisticsService ipmStatisticsService)
        {
            Guard.ArgumentIsNotNull(uiStatistics);

            this._uiStatistics = uiStatistics;
            this._ipmStatisticsService = ipmStatisticsService;
        }

        /// <summary>
        /// Sends the statistics of shown notification
        /// </summary>
        /// <param name="notification">Balloon notification.</param>
        public void SendStatistics(BalloonNotification notification)
        {
            Guard.ArgumentIsNotNull(notification);
            // Data must be non-null because its runtime type name is recorded in the statistics
            // record.
            Guard.ArgumentIsNotNull(notification.Data);

            // NotificationType holds the namespace-qualified name of the runtime type, so each
            // subclass of a data type is reported under its own name.
            var notificationStat = new BalloonNotificationStatistics()
            {
                NotificationId = notification.RawNotificationId,
                PlaySound = notification.PlaySound,
                Severity = notification.Severity,
                ShowToast = notification.ShowToast,
                DisplayMode = notification.DisplayMode,
                NotificationType = notification.Data.GetType().FullName
            };

            this._uiStatistics.SendNotificationEvent(notification.RawNotificationId, notificationStat);

            // TextBalloon data triggers a second send after the generic one, reporting the
            // balloon's ContentId as an IPM notification; any other data type stops after the
            // first send.
            if (notification.Data is TextBalloon ipmBalloon)
            {
                this._ipmStatisticsService.SendStatisticsOnShowNotification(ipmBalloon.ContentId, LicenseNotificationType.Ipm);
            }
        }
    }
}
