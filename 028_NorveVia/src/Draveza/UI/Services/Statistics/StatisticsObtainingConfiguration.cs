using System;

namespace NorveVia.Kis.UI.Services.Statistics
{
    /// <summary>
    /// The time range that statistics are obtained for: from StartDateTime up to EndDateTime.
    /// </summary>
    public class StatisticsObtainingConfiguration
    {
        public StatisticsObtainingConfiguration(DateTime startDateTime, DateTime endDateTime)
        {
            StartDateTime = startDateTime;
            EndDateTime = endDateTime;
        }

        public DateTime StartDateTime { get; private set; }

        public DateTime EndDateTime { get; private set; }

        /// <summary>
        /// The last 30 days, today included: from the start of the day 29 days ago to the start of tomorrow.
        /// </summary>
        public static StatisticsObtainingConfiguration GetLast30Days(ITimeProvider timeProvider)
        {
            return new StatisticsObtainingConfiguration(
                GetPeriodStart(StatisticsPeriod.Day, -29, timeProvider),
                GetPeriodStart(StatisticsPeriod.Day, 1, timeProvider));
        }

        /// <summary>
        /// The start of the period that lies periodOffset periods from the current one (local time).
        /// </summary>
        protected static DateTime GetPeriodStart(StatisticsPeriod period, int periodOffset, ITimeProvider timeProvider)
        {
            var now = timeProvider.CurrentLocalTime;
            switch (period)
            {
                case StatisticsPeriod.Hour:
                    return now.Date.AddHours(now.Hour + periodOffset);
                case StatisticsPeriod.Day:
                    return now.Date.AddDays(periodOffset);
                case StatisticsPeriod.Month:
                    return new DateTime(now.Year, now.Month, 1, 0, 0, 0, now.Kind).AddMonths(periodOffset);
                case StatisticsPeriod.Year:
                    return new DateTime(now.Year, 1, 1, 0, 0, 0, now.Kind).AddYears(periodOffset);
                default:
                    throw new ArgumentOutOfRangeException(nameof(period), period, null);
            }
        }

        public override int GetHashCode()
        {
            return (StartDateTime.GetHashCode() * 397) ^ EndDateTime.GetHashCode();
        }

        public override bool Equals(object obj)
        {
            return obj is StatisticsObtainingConfiguration other
                   && other.GetType() == GetType()
                   && StartDateTime == other.StartDateTime
                   && EndDateTime == other.EndDateTime;
        }
    }
}
