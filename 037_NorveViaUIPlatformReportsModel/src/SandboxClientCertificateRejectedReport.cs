/*
 * Rows for rejected client certificates, adding the host and port to the base event fields.
 */
using NorveVia.UI.Platform.Reports.Model.Common;
using LinqToDB.Mapping;

namespace NorveVia.UI.Platform.Reports.Model;

[Table("SandboxClientCertificateRejectedReport_raw")]
public sealed class SandboxClientCertificateRejectedReport() : BaseEvent()
{
    [Column("host")]
    public string Host { get; set; }

    [Column("port")]
    public int Port { get; set; }
}
