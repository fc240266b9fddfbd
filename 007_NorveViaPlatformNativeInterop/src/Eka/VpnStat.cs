/*
 * Codes that record how the user changed the reconnection and vulnerable Wi-Fi notification
 * settings; in both enums, 0 means no change.
 */
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeServices;

namespace NorveVia.Platform.NativeInterop.Eka
{
	namespace Ksn.Stat.Vpn.SettingsStatistics
	{
		public enum ReconnectionModification: uint
		{
			None = 0,
			ReconnectSelected = 1,
			IgnoreSelected = 2,
			Ask = 3
		}
		public enum VulnerableWifiNotificationSettingModification: uint
		{
			NoModification = 0,
			NotifySelected = 1,
			DontNotifySelected = 2
		}
	}
}
