/*
 * Interop callback that receives a service address string and its new ViisConnectionStatus,
 * answering with a one-byte bool.
 */
namespace NorveVia.Platform.NativeInterop.Eka.Product.Ksvla
{
	using global::NorveVia.Platform.NativeInterop.Details;
	using global::System.Runtime.InteropServices;

	[Interface(Id = 277990863)]
	public interface IViisConnectionStatusEvents : global::NorveVia.UI.Framework.Eka.NativeServices.IUnknownInterface, global::System.IDisposable
	{
		[return: MarshalAs(UnmanagedType.U1)]
		bool OnViisConnectionStatusChanged(string serviceAddress, ViisConnectionStatus status);
	}
}
