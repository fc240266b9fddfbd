/*
 * Reports UiStatisticsFeature.VpnFeatureV2 as its statistics feature, a fixed value with no state.
 */
using NorveVia.UI.Core.Shared.Statistics;

namespace NorveVia.UI.Common.Statistic.UiEventStatistics;

public sealed class KsdeDefaultUiEventStatistics : IDefaultUiEventStatistics
{
	public UiStatisticsFeature Feature => UiStatisticsFeature.VpnFeatureV2;
}
