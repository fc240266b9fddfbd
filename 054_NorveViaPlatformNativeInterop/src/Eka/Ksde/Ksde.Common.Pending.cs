using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using NorveVia.UI.Framework.Eka.NativeServices;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.Platform.NativeInterop.Eka.Licensing.Agreements;
using NorveVia.Platform.NativeInterop.Eka.VpnClient;
using SettingsChanges = NorveVia.Platform.NativeInterop.Eka.Ksn.Stat.Vpn.SettingsChanges;
using NorveVia.Platform.NativeInterop.Eka.ProductPlatform;

namespace NorveVia.Platform.NativeInterop.Eka.Ksde {

public enum PurchaseUrl : uint
{
	Buy,
	Renew
}

} //namespace NorveVia.Platform.NativeInterop.Eka.Ksde






namespace NorveVia.Platform.NativeInterop.Eka.Ksn.Stat.Vpn {

[Interface(Id = 3073025706)]
public interface ISettingsChanges : NorveVia.UI.Framework.Eka.NativeServices.IUnknownInterface, IDisposable
{
	[return: MarshalAs(UnmanagedType.U1)]
	bool OnSettingsChanges(
		SettingsChanges changes);
};

} // namespace NorveVia.Platform.NativeInterop.Eka.Ksn.Stat.Vpn

namespace NorveVia.Platform.NativeInterop.Eka.Ksn.Stat.Vpn.SettingsStatistics {

public enum VulnerableWifiNotificationSettingModification : uint
{
	NoModification,
	NotifySelected,
	DontNotifySelected
}

} // namespace NorveVia.Platform.NativeInterop.Eka.Ksn.Stat.Vpn.SettingsStatistics

namespace NorveVia.Platform.NativeInterop.Eka.Ksn.Stat.Vpn.SettingsStatistics {

public enum ReconnectionModification : uint
{
	None = 0,
	ReconnectSelected,
	IgnoreSelected,
	Ask
}

} // namespace NorveVia.Platform.NativeInterop.Eka.Ksn.Stat.Vpn.SettingsStatistics