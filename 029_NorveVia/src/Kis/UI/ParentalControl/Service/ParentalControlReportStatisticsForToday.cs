/*
 * Sets the per-user statistics configuration to Today for the retrieved user, using the given time
 * provider, once during construction.
 */
using NorveVia.Kis.UI.Services.ParentalControl;
using NorveVia.Kis.UI.Services.Statistics;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Kis.UI.ParentalControl.Service
{
    public sealed class ParentalControlReportStatisticsForToday : ParentalControlReportStatistics
    {
        public ParentalControlReportStatisticsForToday(StatisticsObtainingService statisticsObtainingService, IUserIdRetriever userIdRetriever, ParentalControlTimeProvider timeProvider) : base(statisticsObtainingService)
        {
            Guard.ArgumentIsNotNull(userIdRetriever);

            // The user ID is read once here, so a later change of user is not reflected.
            SetConfiguration(PerUserStatisticsObtainingConfiguration.Today(userIdRetriever.GetUserId(), timeProvider));
        }
    }
}
