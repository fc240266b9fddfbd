/*
 * Entity for the raw invalid SSL certificate table, pairing a domain name with a certificate
 * status, both NotNull. The class name differs from the table name it maps.
 */
using LinqToDB.Mapping;

using NorveVia.Platform.NativeInterop.Enums.TrafficProcessing;

namespace NorveVia.UI.Platform.Reports.Model.SystemAudit.Kes;
[Table(Name = "SslInvalidCertificateReport_raw")]
public sealed class SystemAuditSslInvalidCertificateReport: SystemAuditBaseReport
{
    [Column(Name = "domainName"), NotNull]
    public string DomainName { get; set; } = null!;

    [Column(Name = "certificateStatus"), NotNull]
    public CertificateStatus CertificateStatus { get; set; }
}
