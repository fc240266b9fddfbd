/*
 * Per-user statistics provider that only passes the obtaining service to its base and adds no
 * behaviour of its own.
 */
using NorveVia.Kis.UI.Services.Statistics;

namespace NorveVia.Kis.UI.ParentalControl.Service
{
    public class ParentalControlReportStatistics : StatisticsProvider<PerUserStatisticsObtainingConfiguration>
    {
        public ParentalControlReportStatistics(StatisticsObtainingService statisticsObtainingService) : base(statisticsObtainingService)
        {
        }
    }
}
