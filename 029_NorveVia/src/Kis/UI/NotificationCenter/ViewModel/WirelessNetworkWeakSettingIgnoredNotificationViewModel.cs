/*
 * Problem notification for an ignored weak setting of a wireless network, exposing its flaw type,
 * network name and discovery date copied from NetworkWeakSettingsData.
 */
using System;
using System.Collections.Generic;
using NorveVia.Platform.NativeInterop.Eka.Bl.NotificationCenter;
using NorveVia.Platform.NativeInterop.Eka.WifiProtection;
using NorveVia.Kis.UI.NotificationCenter.Service;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Services;

namespace NorveVia.Kis.UI.NotificationCenter.ViewModel
{
    public class WirelessNetworkWeakSettingIgnoredNotificationViewModel : ProblemNotificationViewModel
    {
        public WirelessNetworkWeakSettingIgnoredNotificationViewModel(NotificationId id, NotificationSeverity severity, IList<NotificationCommand> commands, NetworkWeakSettingsData wirelessNetworkWeakSetting)
            : base(id, severity, commands)
        {
            Guard.ArgumentIsNotNull(wirelessNetworkWeakSetting, nameof(wirelessNetworkWeakSetting));

            // The three values are copied once here; since the properties are getter-only, they
            // keep these values for the object's lifetime.
            FlawType = wirelessNetworkWeakSetting.SecurityFlaw;
            NetworkName = wirelessNetworkWeakSetting.Ssid;
            DiscoveryDate = wirelessNetworkWeakSetting.DiscoveryDate;
        }

        public SecurityFlaw FlawType { get; }

        public string NetworkName { get; }

        public DateTime DiscoveryDate { get; }
    }
}
