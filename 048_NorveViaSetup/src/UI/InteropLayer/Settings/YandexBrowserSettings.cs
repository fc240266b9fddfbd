/*
 * Single BOOL-flag struct passed through IBackendHost's Get and SetYandexBrowserSettings.
 */
using System.Runtime.InteropServices;

namespace NorveVia.Setup.UI.InteropLayer.Settings
{
    [ComVisible(true)]
    [StructLayout(LayoutKind.Sequential)]
    public struct YandexBrowserSettings
    {
        public bool IsInstallYandexBrowser;
    }
}
