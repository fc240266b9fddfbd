/*
 * Formats a settings location for logs as bracketed text such as "[OutLocation=A; Profile=B]".
 * OutLocation is always included, and the content service, proxy location and profile are each
 * added in that order, only when they have a value.
 */
using NorveVia.Platform.NativeInterop.Eka.Ksde;

namespace NorveVia.Ksde.UI.Services
{
    public static class SettingsLocationExtenstions
    {
        public static string Convert(this SettingsLocation settingsLocation) =>
            "[OutLocation=" +
            settingsLocation.OutLocation +
            (settingsLocation.ContentService.HasValue
                ? "; ContentService=" + settingsLocation.ContentService.Value
                : string.Empty) +
            (settingsLocation.ProxyLocation.HasValue
                ? "; ProxyLocation=" + settingsLocation.ProxyLocation.Value
                : string.Empty) +
            (settingsLocation.Profile.HasValue
                ? "; Profile=" + settingsLocation.Profile.Value
                : string.Empty) +
            "]";
    }
}
