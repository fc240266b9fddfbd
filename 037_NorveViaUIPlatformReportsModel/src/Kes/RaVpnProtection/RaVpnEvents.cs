/*
 * Reads rows of the RAVPN connection view and turns them into RaVpnEvent objects.
 * RaVpnConnectionReport maps the view's columns, and RaVpnEventProvider hands Items that mapping
 * together with its From converter. The converter turns the stored reason text into a
 * ConnectionStateReason.
 */
using NorveVia.Platform.NativeInterop.Eka.RaVpnClient;
using NorveVia.UI.Platform.Reports.Model.Common;
using LinqToDB.Data;
using LinqToDB.Mapping;

namespace NorveVia.UI.Platform.Reports.Model.Kes.RaVpnProtection;

/// <summary>
/// Report for RAVPN connection.
/// </summary>
[Table("RaVpnConnectionReport_raw_View")]
public sealed class RaVpnConnectionReport : BaseEvent
{
	/// <summary>
	/// Connection reason.
	/// </summary>
	[Column("reason")]
	public string? Reason { get; set; }

	/// <summary>
	/// Connection's server title.
	/// </summary>
	[Column("serverTitle"), NotNull]
	public string ServerTitle { get; set; } = null!;

	/// <summary>
	/// Connection's server address.
	/// </summary>
	[Column("serverAddress"), NotNull]
	public string ServerAddress { get; set; } = null!;

	/// <summary>
	/// This report's user name.
	/// </summary>
	[Column("user.name"), NotNull]
	public string UserName { get; set; } = null!;

	/// <summary>
	/// This report's user name type.
	/// </summary>
	[Column("user.type"), NotNull]
	public UserOrigin UserType { get; set; }
}

/// <summary>
/// Display form of a RAVPN connection row, with Reason as a nullable enum instead of text.
/// </summary>
public sealed class RaVpnEvent : BaseEvent
{
	public ConnectionStateReason? Reason { get; set; }
	public string? ServerTitle { get; set; }
	public string? ServerAddress { get; set; }
	public string? UserName { get; set; }
	public UserOrigin UserType { get; set; }
}


public sealed class RaVpnEventProvider(string dbLocation) : DbItemsProvider<RaVpnEvent>(dbLocation)
{
	protected override IQueryable<RaVpnEvent> GetItems(DataConnection db)
	{
		// ToList runs the query and the conversion once, so later filtering on the returned
		// IQueryable works on the in-memory list, not the database.
		return Items<RaVpnConnectionReport>(db, From).ToList().AsQueryable();
	}

	private RaVpnEvent From(RaVpnConnectionReport report)
	{
		// A null or unrecognised reason gives null. TryParse is case-sensitive, and it also
		// accepts numeric text such as "7" even when no member has that value.
		ConnectionStateReason? reason = Enum.TryParse<ConnectionStateReason>(report.Reason, out var r) ? r : null;
		return new RaVpnEvent()
		{
			Severity = report.Severity,
			TaskGroup = report.TaskGroup,
			TaskId = report.TaskId,
			TimeStamp = report.TimeStamp,
			EventId = report.EventId,
			Reason = reason,
			ServerTitle = report.ServerTitle,
			ServerAddress = report.ServerAddress,
			UserName = report.UserName,
			UserType = report.UserType
		};
	}
}
