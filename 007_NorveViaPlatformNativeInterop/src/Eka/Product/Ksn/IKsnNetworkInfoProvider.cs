/*
 * Interop query contract. Each call fills one ref value (the private flag, the EULA text or the
 * network type) and returns a one-byte bool.
 */
namespace NorveVia.Platform.NativeInterop.Eka.Product.Ksn
{
	using global::NorveVia.Platform.NativeInterop.Details;
	using global::System.Runtime.InteropServices;

	[Interface(Id = 1235501566)]
	public interface IKsnNetworkInfoProvider : global::NorveVia.UI.Framework.Eka.NativeServices.IUnknownInterface, global::System.IDisposable
	{
		/// <summary>
		/// Only the return value is marked U1, so the ref bool parameter keeps the default bool
		/// marshaling.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		bool GetNetworkStatus(ref bool isPrivateOn);

		[return: MarshalAs(UnmanagedType.U1)]
		bool GetNksnEula(ref string eula);

		[return: MarshalAs(UnmanagedType.U1)]
		bool GetKsnType(ref KsnNetworkType type);
	}
}
