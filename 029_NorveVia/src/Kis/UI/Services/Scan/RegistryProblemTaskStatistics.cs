/*
 * Adapts the registry scan statistics record of a scan task to the shared statistics base,
 * exposing its total and current counts.
 */
using NorveVia.Kis.UI.Services.Scan.Common;
using NorveVia.Platform.NativeInterop.Structs;

namespace NorveVia.Kis.UI.Services.Scan;

public sealed class RegistryProblemTaskStatistics : PerformanceToolsScanTaskStatisticBase<RegistryScanTaskStatistics>
{
    public RegistryProblemTaskStatistics(IScanTask scanTask) : base(scanTask)
    {
    }

    /// <summary>
    /// Both values are evaluated on each read, so they follow the record as the base updates it.
    /// </summary>
    public override uint Total => ProfileStatistics.total;
    public override uint Current => ProfileStatistics.current;
}
