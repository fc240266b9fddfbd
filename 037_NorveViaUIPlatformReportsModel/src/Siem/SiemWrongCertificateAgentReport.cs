/*
 * SIEM agent certificate error entity. Its NotNull reason column uses the SiemTelemetry Reason
 * enum, the same one SiemEvent uses.
 */
using LinqToDB.Mapping;

using NorveVia.Platform.NativeInterop.Eka.Product.Reports.SiemTelemetry;

namespace NorveVia.UI.Platform.Reports.Model.Siem;
[Table(Name = "SiemWrongCertificateAgentReport_raw_View")]
public sealed class SiemWrongCertificateAgentReport : SiemConnectionReport
{
    [Column(Name = "reason"), NotNull]
    public Reason Reason { get; set; }
}
