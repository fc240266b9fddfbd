/*
 * Reason as uint: 0 None, 1 LocationservicesTurnedOff.
 */
namespace NorveVia.Platform.NativeInterop.Eka.Bl
{
	public enum WlanAccessLimitationReason : uint
	{
		None = 0u,
		LocationservicesTurnedOff = 1u
	}
}
