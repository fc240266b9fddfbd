/*
 * Adapts the junk-files discovery statistics record of a scan task to the shared statistics base,
 * exposing its total and current counts.
 */
using NorveVia.Kis.UI.Services.Scan.Common;
using NorveVia.Platform.NativeInterop.Structs;

namespace NorveVia.Kis.UI.Services.Scan;

public class JunkFilesScanTaskStatistics : PerformanceToolsScanTaskStatisticBase<JunkFilesDiscoveryTaskStatistics>
{
    public JunkFilesScanTaskStatistics(IScanTask scanTask) : base(scanTask)
    {
    }

    /// <summary>
    /// Both counters are read straight from the record, with no scaling or clamping.
    /// </summary>
    public override uint Total => ProfileStatistics.total;
    public override uint Current => ProfileStatistics.current;
}
