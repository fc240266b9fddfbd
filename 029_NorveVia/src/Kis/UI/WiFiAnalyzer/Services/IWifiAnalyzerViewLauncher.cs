/*
 * Opens the Wi-Fi analyzer, or navigates to its tile and returns the navigation result.
 */
using NorveVia.UI.Common.Ipm;

namespace NorveVia.Kis.UI.WiFiAnalyzer.Services {
    public interface IWifiAnalyzerViewLauncher {
        void ShowWifiAnalyzer();
        UrlNavigationResult NavigateToWiFiAnalyzerTile();
    }
}
