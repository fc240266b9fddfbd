/*
 * Uint-backed machine kinds: Unknown is 0, Persistent 1 and NonPersistent 2.
 */
namespace NorveVia.Platform.NativeInterop.Eka.Product.Ksvla
{
	public enum VirtualMachineTypes : uint
	{
		Unknown,

		Persistent,

		NonPersistent
	}
}
