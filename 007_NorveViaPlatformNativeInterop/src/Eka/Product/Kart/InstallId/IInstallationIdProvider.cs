namespace NorveVia.Platform.NativeInterop.Eka.Product.Kart.InstallId
{
	using global::NorveVia.Platform.NativeInterop.Details;

	/// <summary>
	/// The installation id (the support page shows it). The id is the one the proxy table gives
	/// InstallationIdProviderProxy.
	/// </summary>
	[Interface(Id = 2706822488)]
	public interface IInstallationIdProvider : global::NorveVia.UI.Framework.Eka.NativeServices.IUnknownInterface, global::System.IDisposable
	{
		[return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
		bool GetId(ref global::System.Guid id);
	}
}
