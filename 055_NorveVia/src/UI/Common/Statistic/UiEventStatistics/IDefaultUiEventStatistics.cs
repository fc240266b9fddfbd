using NorveVia.UI.Core.Shared.Statistics;

namespace NorveVia.UI.Common.Statistic.UiEventStatistics
{
    /// <summary>
    /// Object that provides information about UI events default statistics
    /// </summary>
    public interface IDefaultUiEventStatistics
    {
        /// <summary>
        /// Default feature to record in event
        /// </summary>
        UiStatisticsFeature Feature { get; }
    }
}
