/*
 * Maps a browser value to its installed flag on an install status, so callers can check one
 * browser's extension state.
 */
using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.Platform.NativeInterop.Eka.ZalsalioIntegration.ExtensionsStorage;
using NorveVia.UI.Framework.Exceptions;
namespace NorveVia.Kis.UI.Zalsalio.Services
{
    public static class ZalsalioBrowserExtensionInstallStatusExtensions
    {
        public static bool IsInstalledIn(this ZalsalioBrowserExtensionInstallStatus status, SupportedBrowsers browser)
        {
            // MSEdge reads the EdgeChromium flag and Yandex reads YandexBrowser; any value outside
            // the five listed throws UnexpectedValueException rather than returning false.
            return browser switch
            {
                SupportedBrowsers.Firefox => status.Firefox,
                SupportedBrowsers.Chrome => status.Chrome,
                SupportedBrowsers.MSEdge => status.EdgeChromium,
                SupportedBrowsers.Yandex => status.YandexBrowser,
                SupportedBrowsers.Opera => status.Opera,
                _ => throw new UnexpectedValueException(browser, "Browser type is unknown.", "browser"),
            };
        }
    }
}
