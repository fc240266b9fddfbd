/*
 * Interop query contract. One call returns the status and connection info through out parameters
 * with a bool result, and the other returns only the status.
 */
namespace NorveVia.Platform.NativeInterop.Eka.Product.Ksvla
{
	using global::NorveVia.Platform.NativeInterop.Details;
	using global::System.Runtime.InteropServices;

	[Interface(Id = 773272663)]
	public interface ISvmConnectionStatusProvider : global::NorveVia.UI.Framework.Eka.NativeServices.IUnknownInterface, global::System.IDisposable
	{
		[return: MarshalAs(UnmanagedType.U1)]
		bool GetSvmConnectionStatus(out SvmConnectionStatus status, out SvmConnectionInfo connectionInfo);

		SvmConnectionStatus GetSvmConnectionStatusOnly();
	}
}
