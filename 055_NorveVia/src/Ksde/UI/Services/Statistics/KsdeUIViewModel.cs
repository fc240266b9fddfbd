/*
 * Records statistics about balloon notifications. NotificationStatisticsService copies a
 * BalloonNotification's fields into a BalloonNotificationStatistics record and passes it, keyed by
 * the notification id, to the UIStatisticsHandler it receives at construction.
 * KsdeUiEventController only forwards its dispatcher and handler to UiEventController.
 */
using NorveVia.Ksde.UI.Balloons;
using NorveVia.Ksde.UI.Services;
using NorveVia.Ksde.UI.Services.Notifications;
using NorveVia.Ksde.UI.Services.Statistics;
using NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Ksn.UiStatistics;
using NorveVia.UI.Core.ViewModel.Statistics;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Platform.Services.Statistics;

namespace NorveVia.Ksde.UI.Services.Statistics
{
    public sealed class KsdeUiEventController : UiEventController
    {
        public KsdeUiEventController( UIEventDispatcher dispatcher, UIStatisticsHandler uiStatisticsSender )
            : base( dispatcher, uiStatisticsSender )
        { }
    }

    public class NotificationStatisticsService : INotificationStatisticsService
    {
        private readonly UIStatisticsHandler _uiStatistics;

        /// <summary>
        /// The guard rejects a null handler here, so SendStatistics can call it without a check.
        /// </summary>
        public NotificationStatisticsService( UIStatisticsHandler uiStatistics )
        {
            Guard.ArgumentIsNotNull( uiStatistics );
            _uiStatistics = uiStatistics;
        }

        public void SendStatistics( BalloonNotification notification )
        {
            Guard.ArgumentIsNotNull( notification );
            // Data must be non-null because the full name of its runtime type becomes
            // NotificationType in the record.
            Guard.ArgumentIsNotNull( notification.Data );

            // A notification flagged not to send statistics is traced and dropped, so the handler
            // is never called for it.
            if( !notification.SendStatistics )
            {
                BalloonTracer.TraceInformation( $"Skip {nameof( SendStatistics )} due to {nameof( BalloonNotification.SendStatistics )} = false" );
                return;
            }

            var data = new BalloonNotificationStatistics
                       {
                           NotificationId = notification.NotificationId,
                           PlaySound = notification.PlaySound,
                           Severity = notification.Severity,
                           ShowToast = notification.ShowToast,
                           DisplayMode = notification.ToastDisplayMode,
                           NotificationType = notification.Data.GetType( ).FullName
                       };

            // The notification id is passed both as the key and inside the record.
            _uiStatistics.SendNotificationEvent( notification.NotificationId, data );
        }
    }
}
