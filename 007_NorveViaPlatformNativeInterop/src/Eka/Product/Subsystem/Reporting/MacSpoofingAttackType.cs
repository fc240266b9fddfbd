/*
 * Spoofing kinds: ReplyWithoutRequest is 0 and AddressConflict is 1.
 */
namespace NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting
{
	public enum MacSpoofingAttackType
	{
		ReplyWithoutRequest,

		AddressConflict
	}
}
