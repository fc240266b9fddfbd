/*
 * Statistics wrapper for Avz scan statistics that also exposes progress as an int.
 */
using NorveVia.Platform.NativeInterop.Eka.AvzFacade;

namespace NorveVia.UI.Platform.Services.Tasks.Statistics
{

public interface IAvzScanStatisticsWrapper : IStatisticWrapper<AvzScanStatistics>
{
    int Progress { get; }
}

} // NorveVia.UI.Platform.Services.Tasks.Statistics
