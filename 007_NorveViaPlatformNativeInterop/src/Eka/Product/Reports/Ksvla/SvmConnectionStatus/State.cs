/*
 * Same four names and values as SvmConnectionStatus, but backed by int.
 */
namespace NorveVia.Platform.NativeInterop.Eka.Product.Reports.Ksvla.SvmConnectionStatus
{
	public enum State
	{
		Unknown,

		ConnectionUnavailable,

		Disconnected,

		Connected
	}
}
