/*
 * Sends statistics for a single balloon notification.
 */
using NorveVia.Ksde.UI.Balloons;

namespace NorveVia.Ksde.UI.Services.Statistics
{
    public interface INotificationStatisticsService
    {
        void SendStatistics(BalloonNotification notification);
    }
}
