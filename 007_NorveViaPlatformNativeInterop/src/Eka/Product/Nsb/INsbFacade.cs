/*
 * Interop session-blocking contract. It reads blocked sessions into a ref list, unblocks a given
 * list, or unblocks all sessions with a one-byte bool result.
 */
namespace NorveVia.Platform.NativeInterop.Eka.Product.Nsb
{
	using global::NorveVia.Platform.NativeInterop.Details;
	using global::System.Runtime.InteropServices;

	[Interface(Id = 102486088)]
	public interface INsbFacade : global::NorveVia.UI.Framework.Eka.NativeServices.IUnknownInterface, global::System.IDisposable
	{
		ResultCode GetBlockedSessions(ref BlockingInformationList biList);

		ResultCode UnblockSessions(BlockingInformationList biList);

		[return: MarshalAs(UnmanagedType.U1)]
		bool UnblockAllSessions();
	}
}
