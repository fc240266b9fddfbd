using System;
using NorveVia.Platform.NativeInterop;
using NorveVia.Platform.NativeInterop.Enums.ParentalControl;

namespace NorveVia.Kis.UI.Services.Statistics
{
    /// <summary>
    /// A per-user time range with the quant the statistics are grouped by and the profile they
    /// are read for.
    /// </summary>
    public class PragueStatisticsObtainingConfiguration : PerUserStatisticsObtainingConfiguration
    {
        /// <summary>
        /// The current year, grouped by month.
        /// </summary>
        public static PragueStatisticsObtainingConfiguration ThisYear(ProfileName profileName, string userId, ITimeProvider timeProvider)
        {
            return new PragueStatisticsObtainingConfiguration(StatisticsPeriod.Year, 0, StatisticsQuant.Month, profileName, userId, timeProvider);
        }

        public PragueStatisticsObtainingConfiguration(StatisticsPeriod period, int periodOffset, StatisticsQuant quant, ProfileName profileName, string userId, ITimeProvider timeProvider)
            : base(period, periodOffset, userId, timeProvider)
        {
            Quant = quant;
            ProfileName = profileName;
        }

        public PragueStatisticsObtainingConfiguration(DateTime startDateTime, DateTime endDateTime, StatisticsQuant quant)
            : base(startDateTime, endDateTime, string.Empty)
        {
            Quant = quant;
        }

        public StatisticsQuant Quant { get; private set; }

        public ProfileName ProfileName { get; private set; }

        public override int GetHashCode()
        {
            return (base.GetHashCode() * 397) ^ (((int)Quant * 31) + (int)ProfileName);
        }

        public override bool Equals(object obj)
        {
            return base.Equals(obj)
                   && obj is PragueStatisticsObtainingConfiguration other
                   && Quant == other.Quant
                   && ProfileName == other.ProfileName;
        }
    }
}
