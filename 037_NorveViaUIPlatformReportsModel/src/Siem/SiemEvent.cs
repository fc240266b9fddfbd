/*
 * Single event shape that SiemProvider fills from every SIEM and Kuma agent view. Its nullable
 * fields stay null unless the source report carries them, and EventType records which view the
 * event came from.
 */
using NorveVia.Platform.NativeInterop.Eka.Product.Reports.SiemTelemetry;
using NorveVia.UI.Platform.Reports.Model.Common.Av;

namespace NorveVia.UI.Platform.Reports.Model.Siem;
public sealed class SiemEvent: BaseAvProfileReportEvent
{
    public Reason? Reason { get; set; }

    public string? DestinationName { get; set; }

    public string? IpAddress { get; set; }

    public string? ConnectorName { get; set; }

    public string? Url { get; set; }

    public long? ConnectionLostDate { get; set; }

    public long? ConnectionRestoredDate { get; set; }

    public string? LostLogs { get; set; }

    public SiemEventType EventType { get; set; }
}
