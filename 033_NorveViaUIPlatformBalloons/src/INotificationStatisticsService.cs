namespace NorveVia.UI.Platform.Balloons
{
    using NorveVia.UI.Framework.Guards;

    /// <summary>
    /// Interface for balloon notification statistic.
    /// </summary>
    public interface INotificationStatisticsService
    {
        /// <summary>
        /// Send balloon statistic.
        /// </summary>
        /// <param name="notification">Source Balloon notification.</param>
        void SendStatistics(BalloonNotification notification);
    }
}
