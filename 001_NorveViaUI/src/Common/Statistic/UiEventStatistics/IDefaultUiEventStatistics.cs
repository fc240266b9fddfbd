/*
 * Statistic: Older cca_ui_test statistics disable
 */

using NorveVia.UI.Core.Shared.Statistics;

namespace NorveVia.UI.Common.Statistic.UiEventStatistics
{
    /// <summary>
    /// Feature defaults to UiStatisticsFeature.None (0) when nothing is assigned.
    /// </summary>
    public interface IDefaultUiEventStatistics
    {
        UiStatisticsFeature Feature { get; }
    }
}
