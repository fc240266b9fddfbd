/*
 * Maps a patch scan task status row, adding update counts, a session id and a start mode to the
 * BaseEvent columns. PatchManagementProvider copies the counts and StartMode into
 * PatchManagementEvent and does not use SessionId.
 */
using Severity = NorveVia.Platform.NativeInterop.Eka.Product.Core.Severity;
using EventId = NorveVia.Platform.NativeInterop.Bl.Events.EventId;
using NorveVia.UI.Platform.Reports.Model.Common;

namespace NorveVia.UI.Platform.Reports.Model.PatchManagement;

[Table("PatchManagementScanTaskStatusReport_raw_View")]
public sealed class PatchManagementScanTaskStatusReport : BaseEvent
{
	#region Fields from view

	[Column("criticalUpdates"), NotNull] public int CriticalUpdates { get; set; }
	[Column("optionalUpdates"), NotNull] public int OptionalUpdates { get; set; }
	[Column("sessionId"), NotNull] public int SessionId { get; set; }
	[Column("startMode"), NotNull] public DiscoveryTaskMode StartMode { get; set; }

	#endregion
}
