/*
 * Adapts the junk-files cleanup statistics record of a scan task to the shared statistics base,
 * exposing its total and current counts.
 */
using NorveVia.Kis.UI.Services.Scan.Common;
using NorveVia.Platform.NativeInterop.Structs;

namespace NorveVia.Kis.UI.Services.Scan;

/// <summary>
/// The global-qualified name is needed because this class has the same name as the native struct,
/// which would otherwise resolve to this class.
/// </summary>
public sealed class JunkFilesCleanupTaskStatistics : PerformanceToolsScanTaskStatisticBase<global::NorveVia.Platform.NativeInterop.Structs.JunkFilesCleanupTaskStatistics>
{
    public JunkFilesCleanupTaskStatistics(IScanTask scanTask) : base(scanTask)
    {
    }

    public override uint Total => ProfileStatistics.total;
    public override uint Current => ProfileStatistics.current;
}
