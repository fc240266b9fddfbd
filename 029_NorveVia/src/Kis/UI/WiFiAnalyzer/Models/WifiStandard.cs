/*
 * Wi-Fi standards from legacy mode through Wifi7Be, with Undefined for an unrecognized standard.
 */
namespace NorveVia.Kis.UI.WiFiAnalyzer.Models {
    public enum WifiStandard {
        Wifi0LegacyMode,
        WiGigAd,
        Wifi1B,
        Wifi2A,
        Wifi3G,
        Wifi4N,
        Wifi5Ac,
        Wifi6Ax,
        Wifi7Be,
        Undefined
    }
}
