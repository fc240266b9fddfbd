/*
 * Maps a wipe statistics row: session, user, and the processed, deleted and failed-to-delete
 * totals.
 */
using NorveVia.UI.Platform.Reports.Model.Common;

namespace NorveVia.UI.Platform.Reports.Model.Wipe;

[Table("WipeStatisticsReport_raw_View")]
public sealed class WipeStatisticsEvent : BaseEvent
{
	#region Fields from view

	[Column("sessionId"), NotNull] public int SessionId { get; set; }
	[Column("user.name"), NotNull] public string UserName { get; set; }
	[Column("user.type"), NotNull] public UserOrigin UserType { get; set; }
	/// <summary>
	/// These totals are non-null long values here. WipeEvent stores them as long?, so deletion and
	/// profile events leave them null.
	/// </summary>
	[Column("totalProcessed"), NotNull] public long TotalProcessed { get; set; }
	[Column("totalDeleted"), NotNull] public long TotalDeleted { get; set; }
	[Column("totalFailedToDelete"), NotNull] public long TotalFailedToDelete { get; set; }

	#endregion
}
