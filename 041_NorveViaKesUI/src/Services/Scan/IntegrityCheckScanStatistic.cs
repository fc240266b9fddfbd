using NorveVia.Kis.UI.Services.Scan;
using NorveVia.Platform.NativeInterop.Structs;

namespace NorveVia.Kes.UI.Services.Scan;

/// <inheritdoc />
public class IntegrityCheckScanStatistic(IScanTask scanTask) : ScanTaskStatisticBase<IntegrityCheckStatistics>(scanTask)
{
    /// <summary>
    ///     Gets the number of invalid files.
    /// </summary>
    /// <value>The invalid files.</value>
    public uint InvalidFiles => ProfileStatistics.InvalidFiles;

    /// <summary>
    ///     Gets the number of scanned files.
    /// </summary>
    /// <value>The scanned files.</value>
    public uint ScannedFiles => ProfileStatistics.ScannedFiles;
}
