/*
 * Adapts the large-files statistics record of a scan task to the shared statistics base, passing
 * through its total and current counts and its progress text.
 */
using NorveVia.Kis.UI.Services.Scan.Common;
using NorveVia.Platform.NativeInterop.Structs;

namespace NorveVia.Kis.UI.Services.Scan;

public sealed class BigFilesScanStatistics : PerformanceToolsScanTaskStatisticBase<LargeFilesScanTaskStatistics>
{
    public BigFilesScanStatistics(IScanTask scanTask) : base(scanTask)
    {
    }

    public override uint Total => ProfileStatistics.total;
    public override uint Current => ProfileStatistics.current;
    /// <summary>
    /// Expression-bodied, so each read returns the record's text as the base currently holds it.
    /// </summary>
    public string CompletionState => ProfileStatistics.progressText;
}
