/*
 * Router admin page lookup by SSID. TryGetAdminPage returns an Option, DetectAdminPage takes an
 * SSID to detect for, and AdminPageDetected is the event for a found page.
 */
using NorveVia.UI.Framework.Eka.Optional;
using System;

namespace NorveVia.Kis.UI.WiFiAnalyzer.RouterSettings.Services {
    public interface IRouterAdminPageDetector {
        Option<string> TryGetAdminPage(string ssid);
        void DetectAdminPage(string ssid);
        event EventHandler<AdminPageDetectedEventArgs> AdminPageDetected;
    }
}
