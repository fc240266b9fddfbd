/*
 * Network isolation rows that carry the base event fields plus a client id.
 */
using NorveVia.UI.Platform.Reports.Model.Common;
using LinqToDB.Mapping;

namespace NorveVia.UI.Platform.Reports.Model;

[Table("NetworkIsolationReport_raw")]
public sealed class NetworkIsolationReport() : BaseEvent()
{
    [Column("clientId"), NotNull]
    public int? ClientId { get; set; }
}
