/*
 * Couples a statistics payload of any type with its StatisticsStatus; both stay read-only after
 * construction.
 */
namespace NorveVia.Kis.UI.PremiumServices.Models.Zalsalio
{
    public abstract class StatisticsData<TData>
    {
        public StatisticsData(StatisticsStatus statisticsStatus, TData statistics)
        {
            Status = statisticsStatus;
            Statistics = statistics;
        }

        public TData Statistics { get; }

        public StatisticsStatus Status { get; }
    }
}
