/*
 * Entity for the event provider telemetry gap view. Besides the connector columns, it maps when
 * the connection was lost and when it was restored, both as longs, plus a required lost-logs
 * string.
 */
using LinqToDB.Mapping;

namespace NorveVia.UI.Platform.Reports.Model.Siem;
[Table(Name = "KumaAgentEventProviderTelemetryGapReport_raw_View")]
public sealed class KumaAgentEventProviderTelemetryGapReport : KumaAgentConnectorReport
{
    [Column(Name = "connectionLostDate"), NotNull]
    public long ConnectionLostDate { get; set; }

    [Column(Name = "connectionRestoredDate"), NotNull]
    public long ConnectionRestoredDate { get; set; }

    [Column(Name = "lostLogs"), NotNull]
    public string LostLogs { get; set; } = null!;
}
