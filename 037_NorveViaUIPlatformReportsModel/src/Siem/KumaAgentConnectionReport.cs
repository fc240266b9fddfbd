/*
 * Abstract base for the Kuma agent server connection report views. It adds destination name and IP
 * address columns, and concrete subclasses supply the table name.
 */
using LinqToDB.Mapping;
using NorveVia.UI.Framework.Extensions;
using NorveVia.UI.Platform.Reports.Model.Common;

namespace NorveVia.UI.Platform.Reports.Model.Siem;
public abstract class KumaAgentConnectionReport : BaseEvent
{
    [Column(Name = "destinationName")]
    public string DestinationName { get; set; } = null!;

    [Column(Name = "ipAddress")]
    public string IpAddress { get; set; } = null!;
}
