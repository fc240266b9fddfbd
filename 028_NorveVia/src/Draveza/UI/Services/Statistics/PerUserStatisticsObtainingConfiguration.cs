using System;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Kis.UI.Services.Statistics
{
    /// <summary>
    /// Settings for statistic aggregate getter
    /// </summary>
    public class PerUserStatisticsObtainingConfiguration : StatisticsObtainingConfiguration
    {
        #region Factory methods

        /// <summary>
        /// Offset 0 selects the current day. The range runs from the start of the period at the
        /// offset to the start of the period at offset plus one.
        /// </summary>
        public static PerUserStatisticsObtainingConfiguration Today(string userId, ITimeProvider timeProvider)
        {
            var obtainingSettings = new PerUserStatisticsObtainingConfiguration(StatisticsPeriod.Day, 0, userId, timeProvider);
            return obtainingSettings;
        }

        #endregion
        #region Constructors
        /// <summary>
        /// Initializes a new instance of the <see cref="PerUserStatisticsObtainingConfiguration"/> class
        /// </summary>
        public PerUserStatisticsObtainingConfiguration(StatisticsPeriod period, int periodOffset, string userId, ITimeProvider timeProvider)
            : this(GetPeriodStart(period, periodOffset, timeProvider), GetPeriodStart(period, periodOffset + 1, timeProvider), userId)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="PerUserStatisticsObtainingConfiguration"/> class
        /// </summary>
        public PerUserStatisticsObtainingConfiguration(DateTime startDateTime, DateTime endDateTime, string userId)
            : base(startDateTime, endDateTime)
        {
            // A null user id is rejected here, so UserId is never null after construction.
            Guard.ArgumentIsNotNull(userId, nameof(userId));
            UserId = userId;
        }

        #endregion

        #region Public properties

        /// <summary>
        /// Current user ID in SID format
        /// </summary>
        public string UserId { get; private set; }

        #endregion

        #region Methods

        /// <inheritdoc />
        public override int GetHashCode()
        {
            // Combines the base hash with the user id so that configurations which compare equal
            // also hash equal.
            return (base.GetHashCode() * 397) ^ (UserId != null ? UserId.GetHashCode() : 0);
        }

        /// <inheritdoc />
        public override bool Equals(object obj)
        {
            // Matches only another per-user configuration whose base range is equal and whose user
            // id matches exactly, including case.
            return !ReferenceEquals(null, obj)
                   && ((ReferenceEquals(this, obj))
                       || (obj is PerUserStatisticsObtainingConfiguration && this.Equals(obj as PerUserStatisticsObtainingConfiguration)));
        }

        /// <summary>
        /// Determines whether the specified <see cref="PerUserStatisticsObtainingConfiguration"/> is equal to the current <see cref="StatisticsObtainingConfiguration"/>
        /// </summary>
        protected bool Equals(PerUserStatisticsObtainingConfiguration other)
        {
            return base.Equals(other)
                   && string.Equals(UserId, other.UserId, StringComparison.Ordinal);
        }
        #endregion
    }
}
