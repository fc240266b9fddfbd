/*
 * Three account activation states, numbered from zero as unsigned 32-bit values.
 */
namespace NorveVia.Platform.NativeInterop.Eka.Ucp.Facade
{
	public enum ActivationState : uint
	{
		Unactivated,
		Activated,
		Unknown
	}
}
