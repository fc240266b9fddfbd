/*
 * Six connection states, numbered 0 for Unregistered through 5 for Unregistering, held as unsigned
 * values.
 */
namespace NorveVia.Platform.NativeInterop.Eka.Ucp.Facade
{
	public enum ConnectionStatus : uint
	{
		Unregistered,
		Registering,
		Registered,
		Connecting,
		Connected,
		Unregistering
	};
}
