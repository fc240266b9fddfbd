using NorveVia.UI.Platform.Reports.Model.Common;
using LinqToDB.Mapping;


namespace NorveVia.UI.Platform.Reports.Model.Kes.SystemIntegrityMonitor;

/// <summary>
/// Report for SIM kept in scope after aggregate changed.
/// </summary>
[Table("SimAppearedInScopeChangedEvent_raw_View")]
public sealed class SimAppearedInScopeChangedReport : BaseEvent
{
	/// <summary>
	/// Rule name.
	/// </summary>
	[Column("ruleName"), NotNull]
	public string RuleName { get; set; } = null!;

	/// <summary>
	/// Affected files and registry items.
	/// </summary>
	[Column("affectedIncludes"), NotNull]
	public string AffectedIncludes { get; set; } = null!;
}

/// <summary>
/// Report for SIM dropped from scope after aggregate changed.
/// </summary>
[Table("SimDisappearedFromScopeChangedEvent_raw_View")]
public sealed class SimDisappearedFromScopeChangedReport : BaseEvent
{
	/// <summary>
	/// Rule name.
	/// </summary>
	[Column("ruleName"), NotNull]
	public string RuleName { get; set; } = null!;

	/// <summary>
	/// Affected files and registry items.
	/// </summary>
	[Column("affectedIncludes"), NotNull]
	public string AffectedIncludes { get; set; } = null!;
}

/// <summary>
/// Report for SIM couldn't send event to KSC because limit is reached.
/// </summary>
[Table("SimKscEventsLimitReachedReport_raw_View")]
public sealed class SimKscEventsLimitReachedReport : BaseEvent
{
}
