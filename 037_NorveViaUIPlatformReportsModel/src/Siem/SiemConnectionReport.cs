/*
 * Abstract base for the SIEM connection report views. It adds an IP address column, and subclasses
 * supply the table name.
 */
using LinqToDB.Mapping;
using NorveVia.UI.Framework.Extensions;
using NorveVia.UI.Platform.Reports.Model.Common;

namespace NorveVia.UI.Platform.Reports.Model.Siem;
public abstract class SiemConnectionReport : BaseEvent
{
    [Column(Name = "ipAddress")]
    public string IpAddress { get; set; } = null!;
}
