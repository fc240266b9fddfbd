/*
 * Compares Wi-Fi network settings by network SSID alone, ignoring case under the invariant
 * culture, so hash sets and dictionaries treat SSIDs that differ only in case as one network.
 */
namespace NorveVia.Ksde.UI.Services.Settings.Statistics;

using System;
using System.Collections.Generic;
using Platform.NativeInterop.Eka.Ksde;
using NorveVia.UI.Framework.Guards;

public sealed class WifiNetworkSettingsEqualityComparerByNetworkSsid : IEqualityComparer<WifiNetworkSettings>
{
    public bool Equals(WifiNetworkSettings x, WifiNetworkSettings y)
    {
        Guard.ArgumentIsNotNull(x);
        Guard.ArgumentIsNotNull(y);
        return StringComparer.InvariantCultureIgnoreCase.Equals(x.NetworkSsid, y.NetworkSsid);
    }

    public int GetHashCode(WifiNetworkSettings wifiNetworkSettings)
    {
        Guard.ArgumentIsNotNull(wifiNetworkSettings);
        // Hashes with the same comparer as Equals, so case-only SSID differences give equal
        // hashes.
        return StringComparer.InvariantCultureIgnoreCase.GetHashCode(wifiNetworkSettings.NetworkSsid);
    }
}
