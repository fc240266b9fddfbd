using System;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.Ksde {

// Moved from Ksde.Common.Pending.cs, which stays out.
[Interface(Id = 1000253582)]
public interface IVpnProviderForcedSwitchEvents : NorveVia.UI.Framework.Eka.NativeServices.IUnknownInterface, IDisposable
{
	[return: MarshalAs(UnmanagedType.U1)]
	bool OnVpnProviderSwitchDetected(VpnProviderForcedSwitchInfo info);
}

}
