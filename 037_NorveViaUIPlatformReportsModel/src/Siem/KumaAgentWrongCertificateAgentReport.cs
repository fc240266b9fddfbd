/*
 * Agent certificate error entity whose NotNull reason column uses the KumaAgent Reason enum.
 * SiemProvider converts that enum before storing the reason.
 */
using LinqToDB.Mapping;

using NorveVia.Platform.NativeInterop.Eka.Product.Reports.KumaAgent;

namespace NorveVia.UI.Platform.Reports.Model.Siem;
[Table(Name = "KumaAgentWrongCertificateAgentReport_raw_View")]
public sealed class KumaAgentWrongCertificateAgentReport : KumaAgentConnectionReport
{
    [Column(Name = "reason"), NotNull]
    public Reason Reason { get; set; }
}
