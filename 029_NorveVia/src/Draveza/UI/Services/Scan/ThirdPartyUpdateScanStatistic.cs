/*
 * Reads progress and per-entry update counts from the native product discovery statistics of a
 * third-party update scan.
 */
using System.Linq;
using NorveVia.Kis.UI.Services.Scan;
using NorveVia.Kis.UI.Services.Scan.Common;
using NorveVia.Platform.NativeInterop.Structs;

namespace NorveVia.Kis.UI.Services.Scan;

public sealed class ThirdPartyUpdateScanStatistic : ScanTaskStatisticBase<PrProductDiscoveryTaskStatistics>
{
    public ThirdPartyUpdateScanStatistic(IScanTask scanTask)
        : base(scanTask)
    {
    }

    /// <summary>
    /// Unlike the performance tools base, a task that is not running reports 0, and so does a zero
    /// total. For example, 5 of 20 while running gives 0.25.
    /// </summary>
    public override double CompletionPercent => ProfileStatistics.total == 0 || !Task.IsRunning ? 0 : (double)ProfileStatistics.current / ProfileStatistics.total;
    /// <summary>
    /// Each count sums one field over statisticsBySid and casts the sum to uint.
    /// </summary>
    public uint RecommendedUpdateCount => (uint)ProfileStatistics.statisticsBySid.Sum(s => s.recommendedUpdateCount);
    public uint CriticalUpdateCount => (uint)ProfileStatistics.statisticsBySid.Sum(s => s.criticalUpdateCount);
    public uint AutomatedUpdateCount => (uint)ProfileStatistics.statisticsBySid.Sum(s => s.automatedUpdateCount);

    /// <summary>
    /// ToArray builds a new array on every read.
    /// </summary>
    public PrProductDiscoveryStatisticsBySid[] Statistic => ProfileStatistics.statisticsBySid.ToArray();
}
