/*
 * Translates native interop enum values (aliased Eka) into the analyzer's own model enums, one
 * named member to one named member. Unmatched values throw UnexpectedValueException rather than
 * falling back to a default. Unmatched values include a native member added later or an integer
 * cast outside the defined range. Callers therefore see a failure instead of silently wrong band,
 * security or standard data.
 */
using NorveVia.UI.Framework.Exceptions;
using Eka = NorveVia.Platform.NativeInterop.Eka.Ui;

namespace NorveVia.Kis.UI.WiFiAnalyzer.Models;

public static class WifiMaps
{
    /// <summary>
    /// Covers exactly four bands; any other native value throws.
    /// </summary>
    public static WifiBand MapWifiBand(Eka.WifiBand wifiBand)
        => wifiBand switch
        {
            Eka.WifiBand.Band24 => WiFiAnalyzer.Models.WifiBand.Band24,
            Eka.WifiBand.Band5 => WiFiAnalyzer.Models.WifiBand.Band5,
            Eka.WifiBand.Band6 => WiFiAnalyzer.Models.WifiBand.Band6,
            Eka.WifiBand.Band60 => WiFiAnalyzer.Models.WifiBand.Band60,
            _ => throw new UnexpectedValueException(wifiBand)
        };

    /// <summary>
    /// Undefined and NotProtected are mapped explicitly, so an unknown native value throws rather
    /// than becoming Undefined.
    /// </summary>
    public static WifiSecurity MapWifiSecurity(Eka.WifiSecurity wifiSecurity)
        => wifiSecurity switch
        {
            Eka.WifiSecurity.WEP => WiFiAnalyzer.Models.WifiSecurity.WEP,
            Eka.WifiSecurity.WPA  => WiFiAnalyzer.Models.WifiSecurity.WPA,
            Eka.WifiSecurity.WPA3 => WiFiAnalyzer.Models.WifiSecurity.WPA3,
            Eka.WifiSecurity.WPA2Enterprise => WiFiAnalyzer.Models.WifiSecurity.WPA2Enterprise,
            Eka.WifiSecurity.WPA2Personal => WiFiAnalyzer.Models.WifiSecurity.WPA2Personal,
            Eka.WifiSecurity.NotProtected => WiFiAnalyzer.Models.WifiSecurity.NotProtected,
            Eka.WifiSecurity.Undefined => WiFiAnalyzer.Models.WifiSecurity.Undefined,
            _ => throw new UnexpectedValueException(wifiSecurity)
        };

    /// <summary>
    /// Undefined is matched by name; any value outside the listed ten, such as a newer standard not
    /// mapped here, throws.
    /// </summary>
    public static WifiStandard MapWifiStandard(Eka.WifiStandard wifiStandard)
        => wifiStandard switch
        {
            Eka.WifiStandard.Wifi0LegacyMode => WiFiAnalyzer.Models.WifiStandard.Wifi0LegacyMode,
            Eka.WifiStandard.WiGigAd => WiFiAnalyzer.Models.WifiStandard.WiGigAd,
            Eka.WifiStandard.Wifi1B => WiFiAnalyzer.Models.WifiStandard.Wifi1B,
            Eka.WifiStandard.Wifi2A => WiFiAnalyzer.Models.WifiStandard.Wifi2A,
            Eka.WifiStandard.Wifi3G => WiFiAnalyzer.Models.WifiStandard.Wifi3G,
            Eka.WifiStandard.Wifi4N => WiFiAnalyzer.Models.WifiStandard.Wifi4N,
            Eka.WifiStandard.Wifi5Ac => WiFiAnalyzer.Models.WifiStandard.Wifi5Ac,
            Eka.WifiStandard.Wifi6Ax => WiFiAnalyzer.Models.WifiStandard.Wifi6Ax,
            Eka.WifiStandard.Wifi7Be => WiFiAnalyzer.Models.WifiStandard.Wifi7Be,
            Eka.WifiStandard.Undefined => WiFiAnalyzer.Models.WifiStandard.Undefined,
            _ => throw new UnexpectedValueException(wifiStandard)
        };
}
