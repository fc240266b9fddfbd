using NorveVia.Platform.NativeInterop.Eka.Product.Reports.NdrConnector;
using NorveVia.UI.Platform.Reports.Model.Common;
using NorveVia.UI.Platform.Reports.Model.Common.Av;
using LinqToDB.Mapping;

namespace NorveVia.UI.Platform.Reports.Model.Kes.NDR;

/// <summary>
/// Report for NDR connection events.
/// </summary>
public abstract class NdrConnectionReport : BaseEvent
{
	/// <summary>
	/// Ip address.
	/// </summary>
	[Column("ipAddress")]
	public string? IpAddress { get; set; }
}

/// <summary>
/// Ndr event.
/// </summary>
public sealed class NdrEvent : BaseAvProfileReportEvent
{
	/// <summary>
	/// Ndr reason.
	/// </summary>
	public Reason? Reason { get; set; }
	/// <summary>
	/// Ndr address.
	/// </summary>
	public string? IpAddress { get; set; }
	/// <summary>
	/// Unlike Reason, EventType is not nullable, so it always holds a value and defaults to the
	/// enum's zero member.
	/// </summary>
	public NdrEventType EventType { get; set; }
}
