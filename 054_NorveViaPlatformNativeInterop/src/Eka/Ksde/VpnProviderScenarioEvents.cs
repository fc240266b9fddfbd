// Moved unchanged out of Ksde.Common.Pending.cs (left out): the scenario event interfaces whose sinks NorveVia.cs holds.
using System;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.Platform.NativeInterop.Eka.Garratra;

namespace NorveVia.Platform.NativeInterop.Eka.Ksde {

[Interface(Id = 216095088)]
public interface IVpnProviderFreeModeRevocationScenarioEvents : NorveVia.UI.Framework.Eka.NativeServices.IUnknownInterface, IDisposable
{
	[return: MarshalAs(UnmanagedType.U1)]
	bool OnRevocationStarted(VpnProviderFreeModeRevocationInfo info);

	[return: MarshalAs(UnmanagedType.U1)]
	bool OnRevocationCompleted();
}

[Interface(Id = 2882202736)]
public interface IVpnProviderFreeModeRevocationEvents : NorveVia.UI.Framework.Eka.NativeServices.IUnknownInterface, IDisposable
{
	[return: MarshalAs(UnmanagedType.U1)]
	bool OnVpnProviderFreeModeRevocationDetected(VpnProviderFreeModeRevocationInfo info);
}

[Interface(Id = 274555795)]
public interface IVpnProviderForcedSwitchScenarioEvents : NorveVia.UI.Framework.Eka.NativeServices.IUnknownInterface, IDisposable
{
	[return: MarshalAs(UnmanagedType.U1)]
	bool OnSwitchStarted(VpnProviderForcedSwitchInfo info);

	[return: MarshalAs(UnmanagedType.U1)]
	bool OnSwitchInfoUpdated(VpnProviderForcedSwitchInfo info);

	/// <summary>
	/// Carries no info; use the payload from the latest OnSwitchStarted or OnSwitchInfoUpdated.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	bool OnSwitchCompleted();
};

} //namespace NorveVia.Platform.NativeInterop.Eka.Ksde
