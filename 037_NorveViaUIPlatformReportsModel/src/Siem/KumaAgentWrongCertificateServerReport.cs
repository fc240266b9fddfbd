/*
 * Binds the Kuma agent server certificate error view to the connection report columns.
 */
using LinqToDB.Mapping;

namespace NorveVia.UI.Platform.Reports.Model.Siem;
[Table(Name = "KumaAgentWrongCertificateServerReport_raw_View")]
public sealed class KumaAgentWrongCertificateServerReport : KumaAgentConnectionReport;
