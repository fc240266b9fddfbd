/*
 * Port status as uint: 0 Opened, 1 Error.
 */
namespace NorveVia.Platform.NativeInterop.Eka.Bl.KdoUpdater
{
	public enum KdoPortStatus : uint
	{
		Opened = 0u,
		Error = 1u
	}
}
