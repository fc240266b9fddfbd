/*
 * Holds one flattened wipe event that extends the profile row with object and count fields. Rows
 * of other kinds leave these nullable properties null. Type records which view the event came
 * from.
 */
using NorveVia.Platform.NativeInterop.Eka.Product.Task.Wipe;

namespace NorveVia.UI.Platform.Reports.Model.Wipe;

public sealed class WipeEvent : WipeProfileEvent
{
	#region Fields from profile

	public ObjectType? ObjectType { get; set; }
	public string? ObjectName { get; set; }
	public long? TotalProcessed { get; set; }
	public long? TotalDeleted { get; set; }
	public long? TotalFailedToDelete { get; set; }

	#endregion

	#region Non-original properties

	public WipeEventType Type { get; set; }

	#endregion
}
