using System;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.Ksde {

/// <summary>
/// Has no IDisposable, unlike the requester, so callers should not expect to dispose the callback.
/// </summary>
[Interface(Id = 3032997508)]
public interface IVpnProviderModeRequestCallback : NorveVia.UI.Framework.Eka.NativeServices.IUnknownInterface
{
	[return: MarshalAs(UnmanagedType.U1)]
	bool OnComplete(VpnProviderMode mode);
};

[Interface(Id = 1421826923)]
public interface IVpnProviderModeRequester : NorveVia.UI.Framework.Eka.NativeServices.IUnknownInterface, IDisposable
{
	/// <summary>
	/// The returned controller governs the pending request; the result arrives through the
	/// callback.
	/// </summary>
	IAsyncOperationController PerformRequest(IVpnProviderModeRequestCallback callback);
};

[Interface(Id = 2576277161)]
public interface IVpnProviderModeEvents : NorveVia.UI.Framework.Eka.NativeServices.IUnknownInterface, IDisposable
{
	[return: MarshalAs(UnmanagedType.U1)]
	bool OnVpnProviderModeChanged(VpnProviderMode mode);
}

}
