/*
 * Interop callback that receives a new SvmConnectionStatus together with its SvmConnectionInfo and
 * answers with a one-byte bool.
 */
namespace NorveVia.Platform.NativeInterop.Eka.Product.Ksvla
{
	using global::NorveVia.Platform.NativeInterop.Details;
	using global::System.Runtime.InteropServices;

	[Interface(Id = 1201264631)]
	public interface ISvmConnectionStatusEvents : global::NorveVia.UI.Framework.Eka.NativeServices.IUnknownInterface, global::System.IDisposable
	{
		[return: MarshalAs(UnmanagedType.U1)]
		bool OnSvmConnectionStatusChanged(SvmConnectionStatus state, SvmConnectionInfo connectionInfo);
	}
}
