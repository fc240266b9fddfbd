using System;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.Ksde {

[Interface(Id = 3577487443)]
public interface IVpnProviderRegionalSettingsRequestCallback : NorveVia.UI.Framework.Eka.NativeServices.IUnknownInterface
{
	[return: MarshalAs(UnmanagedType.U1)]
	bool OnComplete(VpnProviderRegionalSettings settings);
};

[Interface(Id = 2790672521)]
public interface IVpnProviderRegionalSettingsRequester : NorveVia.UI.Framework.Eka.NativeServices.IUnknownInterface, IDisposable
{
	IAsyncOperationController PerformRequest(IVpnProviderRegionalSettingsRequestCallback callback);
};

}
