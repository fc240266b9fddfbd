/*
 * Wi-Fi security modes, with NotProtected and Undefined for open or unknown networks.
 */
namespace NorveVia.Kis.UI.WiFiAnalyzer.Models {
    public enum WifiSecurity {
        WEP,
        WPA,
        WPA2Personal,
        WPA2Enterprise,
        WPA3,
        NotProtected,
        Undefined
    }
}
