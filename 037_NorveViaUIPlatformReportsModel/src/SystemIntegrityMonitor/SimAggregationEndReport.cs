/*
 * Maps the end of a system integrity aggregation: the rule, the object, how many modifications
 * were counted, and the two time bounds.
 */
using NorveVia.UI.Platform.Reports.Model.Common;

namespace NorveVia.UI.Platform.Reports.Model.SystemIntegrityMonitor;

[Table("SimAggregationEndReport_raw_View")]
public sealed class SimAggregationEndReport : BaseEvent
{
	#region Fields from view

	[Column("ruleName"), NotNull] public string RuleName { get; set; }
	[Column("objectName"), NotNull] public string ObjectName { get; set; }
	[Column("modificationsCount"), NotNull] public ulong ModificationsCount { get; set; }
	/// <summary>
	/// Both times are read as plain long numbers and are not turned into dates here.
	/// </summary>
	[Column("aggregationStartTime"), NotNull] public long AggregationStartTime { get; set; }
	[Column("lastAggregatedEventTime"), NotNull] public long LastAggregatedEventTime { get; set; }

	#endregion
}
