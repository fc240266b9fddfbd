/*
 * Abstract base for the Kuma agent event provider report views. It adds connector name and URL
 * columns, and subclasses supply the table name.
 */
using LinqToDB.Mapping;
using NorveVia.UI.Framework.Extensions;
using NorveVia.UI.Platform.Reports.Model.Common;

namespace NorveVia.UI.Platform.Reports.Model.Siem;
public abstract class KumaAgentConnectorReport : BaseEvent
{
    [Column(Name = "connectorName")]
    public string ConnectorName { get; set; } = null!;

    [Column(Name = "url")]
    public string Url { get; set; } = null!;
}
