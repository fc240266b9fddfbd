/*
 * Reasons are implicitly 0 to 3, with SoftwareIncompatible first and Other last.
 */
namespace NorveVia.Platform.NativeInterop.Eka.Bl.NotificationCenter
{
	public enum HypervisorUnavailabilityReason : uint
	{
		SoftwareIncompatible,
		HadwareIncompatible,
		HardwareLocked,
		Other
	}
}
