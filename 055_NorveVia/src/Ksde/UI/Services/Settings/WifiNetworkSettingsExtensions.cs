/*
 * Extension helpers for per-network Wi-Fi settings. They compare two versions to get flags of what
 * changed, turn one setting plus such flags into a WiFiAction statistics record, read its
 * connection mode through the adaptive-action mapping, and copy it. The flags
 * GetSettingsModificationType returns are the kind ToWiFiAction stores as ModificationType.
 */
using System.Text;
using NorveVia.Ksde.UI.Services.Settings.Statistics;
using NorveVia.Platform.NativeInterop.Enums;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Core.Vpn;
using NorveVia.Platform.NativeInterop.Eka.Ksn.Stat.Vpn;

namespace NorveVia.Ksde.UI.Services.Settings
{
    using Eka = NorveVia.Platform.NativeInterop.Eka;
    public static class WifiNetworkSettingsExtensions
    {
        static public SettingsModificationType GetSettingsModificationType(
            this Eka.Ksde.WifiNetworkSettings oldWifiNetworkSettings,
            Eka.Ksde.WifiNetworkSettings newWifiNetworkSettings)
        {
            Guard.ArgumentIsNotNull(oldWifiNetworkSettings);
            Guard.ArgumentIsNotNull(newWifiNetworkSettings);
            
            // Flags accumulate with |=, so a change in both mode and region gives ConnectionMode |
            // Region, and no change gives None.
            var modificationType = SettingsModificationType.None;
            
            if (oldWifiNetworkSettings.GetConnectionMode() != newWifiNetworkSettings.GetConnectionMode())
            {
                modificationType |= SettingsModificationType.ConnectionMode;
            }

            var oldSelectedRegion = oldWifiNetworkSettings.Action.RegionId;
            var newSelectedRegion = newWifiNetworkSettings.Action.RegionId;
            // Region ids are compared ignoring case, so ids that differ only in letter case count
            // as unchanged.
            if (!oldSelectedRegion.Equals(newSelectedRegion, System.StringComparison.OrdinalIgnoreCase))
            {
                modificationType |= SettingsModificationType.Region;
            }

            return modificationType;
        }

        static public WiFiAction ToWiFiAction(
            this Eka.Ksde.WifiNetworkSettings wifiNetworkSettings, SettingsModificationType settingsModificationType)
        {
            Guard.ArgumentIsNotNull(wifiNetworkSettings);

            // Security type and network type are always recorded as open, whatever the network;
            // enum values are stored as uint.
            var wiFiAction = new WiFiAction
            {
                ConnectionMode = (uint) wifiNetworkSettings.GetConnectionMode(),
                ModificationType = (uint) settingsModificationType,
                NetworkSecurityTypeProperty = WiFiAction.NetworkSecurityType.networkSecurityTypeOpen,
                NetworkTypeProperty = WiFiAction.NetworkType.networkTypeOpen,
                Ssid = wifiNetworkSettings.NetworkSsid
            };
            var normalizedRegion = VpnRegionUtilities.NormalizeRegionForStatistics(wifiNetworkSettings.Action.RegionId);
            // ASCII encoding writes one byte per character and turns any non-ASCII character into
            // '?'; those bytes go into Country from index 0.
            var regionBytes = Encoding.ASCII.GetBytes(normalizedRegion);
            wiFiAction.Country.SetRange(0, regionBytes);
            return wiFiAction;
        }
        static public ConnectionMode GetConnectionMode(
            this Eka.Ksde.WifiNetworkSettings wifiNetworkSettings)
        {
            Guard.ArgumentIsNotNull(wifiNetworkSettings);
            
            return wifiNetworkSettings.Action.GetConnectionMode();
        }

        static public Eka.Ksde.WifiNetworkSettings DeepCopy(
            this Eka.Ksde.WifiNetworkSettings wifiNetworkSettings)
        {
            Guard.ArgumentIsNotNull(wifiNetworkSettings);
            
            // The action is copied through its own DeepCopy, so the copy shares no AdaptiveAction
            // with the source.
            return new Eka.Ksde.WifiNetworkSettings
            {
                NetworkSsid = wifiNetworkSettings.NetworkSsid,
                Action = wifiNetworkSettings.Action.DeepCopy()
            };
        }
    }
}
