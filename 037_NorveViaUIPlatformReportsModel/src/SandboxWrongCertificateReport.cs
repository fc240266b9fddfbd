/*
 * Maps rows of SandboxWrongCertificateReport_raw to a BaseEvent that carries two certificate
 * public-key hash columns.
 */
using NorveVia.UI.Platform.Core.Helpers;
using NorveVia.UI.Platform.Reports.Model.Common;
using LinqToDB.Mapping;

namespace NorveVia.UI.Platform.Reports.Model;

[Table("SandboxWrongCertificateReport_raw")]
public sealed class SandboxWrongCertificateReport : BaseEvent
{

    /// <summary>
    /// The pinned hash column is exposed as ClientCertificateThumbprint.
    /// </summary>
    [Column("pinnedCertPublicKeyHash"), NotNull]
    public string? ClientCertificateThumbprint { get; set; }

    [Column("serverCertPublicKeyHash"), NotNull]
    public string? ServerCertificateThumbprint { get; set; }
}
