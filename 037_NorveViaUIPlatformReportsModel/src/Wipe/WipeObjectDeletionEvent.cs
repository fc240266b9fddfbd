/*
 * Maps a per-object wipe deletion row: session, user, the object's type and name, and the
 * operation result.
 */
using NorveVia.Platform.NativeInterop.Eka.Product.Task.Wipe;
using NorveVia.UI.Platform.Reports.Model.Common;

namespace NorveVia.UI.Platform.Reports.Model.Wipe;

[Table("WipeObjectDeletionReport_raw_View")]
public sealed class WipeObjectDeletionEvent : BaseEvent
{
	#region Fields from view

	[Column("sessionId"), NotNull] public int SessionId { get; set; }
	[Column("user.name"), NotNull] public string UserName { get; set; }
	[Column("user.type"), NotNull] public UserOrigin UserType { get; set; }
	[Column("objectType"), NotNull] public ObjectType ObjectType { get; set; }
	[Column("objectName"), NotNull] public string ObjectName { get; set; }
	/// <summary>
	/// The operationResult column is exposed as Error. WipeProvider copies it into WipeEvent.Error.
	/// </summary>
	[Column("operationResult"), NotNull] public int Error { get; set; }

	#endregion
}
