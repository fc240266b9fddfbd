/*
 * Adds a test for whether a VPN settings-change record holds anything to report.
 */
using System.Linq;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Ksde.UI.Services.Settings.Statistics
{
    using Eka = NorveVia.Platform.NativeInterop.Eka;
    public static class SettingsChangesExtensions
    {
        public static bool Any(
            this Eka.Ksn.Stat.Vpn.SettingsChanges settingsChanges)
        {
            Guard.ArgumentIsNotNull(settingsChanges);
            
            // True when either action list is non-empty or VulnerableWifiNotification is not None.
            return settingsChanges.WiFiActions.Any() ||
                   settingsChanges.AdaptiveActions.Any() ||
                   settingsChanges.VulnerableWifiNotification != Eka.Enums.VulnerableWifiNotification.None;
        }
    }
}
