// Stand-in for the installer's backend: the late-bound object that the installer (native code, not
// here) hands to MainWindowContainer.SetBackendHost, which BackendSupport calls by member name. It
// answers each call with nothing of the installer's own: empty texts, paths and lists, false, zero,
// default settings and an empty page model; it keeps nothing the UI sets. It writes the log events
// and the submitted actions to the console, and acts on neither (moving between pages is the
// installer's logic).
using System;
using NorveVia.Setup.UI.InteropLayer;
using NorveVia.Setup.UI.InteropLayer.Settings;

namespace NorveVia.Host.Example
{
    internal sealed class InstallerBackendStandIn
    {
        public void OnMainWindowClosed() => Console.WriteLine("The setup window closed");

        public void OnActionSubmit(string pageId, string action) => Console.WriteLine($"Action '{action}' on page '{pageId}'");

        public void LogEvent(LogEventEntry entry) => Console.WriteLine($"[{(EventLevel)entry.Level}] {entry.Message}");

        public void GetEulaSettings(out EulaSettings settings) => settings = default;

        public void SetEulaSettings(EulaSettings settings)
        {
        }

        public void GetYandexBrowserSettings(out YandexBrowserSettings settings) => settings = default;

        public void SetYandexBrowserSettings(YandexBrowserSettings settings)
        {
        }

        public void GetInstallConfirmCancelSettings(out InstallConfirmCancelSettings settings) => settings = default;

        public void SetInstallConfirmCancelSettings(InstallConfirmCancelSettings settings)
        {
        }

        public void GetTfuOptionalWelcomeSettings(out TfuOptionalWelcomeSettings settings) => settings = default;

        public void SetTfuOptionalWelcomeSettings(TfuOptionalWelcomeSettings settings)
        {
        }

        public void IsUseNewVersion(out bool isNewVersion) => isNewVersion = false;

        public void SetUseNewVersion(bool isUseNewVersion)
        {
        }

        public void IsKsnAgree(out bool isKsnAgree) => isKsnAgree = false;

        public void SetKsnAgree(bool isKsnAgree)
        {
        }

        public void IsAgreeToInstallZALSALIO(out bool isAgreeToInstallZALSALIO) => isAgreeToInstallZALSALIO = false;

        public void SetAgreeToInstallZALSALIO(bool isAgreeToInstallZALSALIO)
        {
        }

        public void IsAgreeToInstallKsdeBundle(out bool isAgreeToInstallKsde) => isAgreeToInstallKsde = false;

        public void SetAgreeToInstallKsdeBundle(bool isAgreeToInstallKsde)
        {
        }

        public void GetZennonixKind(out int zennonixKind) => zennonixKind = 0;

        public void SetZennonixKind(int zennonixKind)
        {
        }

        public void GetPageModel(out MapPair[] pageModel) => pageModel = new MapPair[0];

        public void Localize(string key, LocParameter[] parameters, out string expandedString) => expandedString = string.Empty;

        public void GetLangName(out string langName) => langName = string.Empty;

        public void SetLangName(string name)
        {
        }

        public void GetImageLocalizationResourcesPath(out string resourcePath) => resourcePath = string.Empty;

        public void IsMui(out bool isMui) => isMui = false;

        public void GetLangList(out string[] langList) => langList = new string[0];

        public void ConvertLangNameToDisplayLangName(string name, out string displayLangName) => displayLangName = string.Empty;

        public void IsGdpr(out bool isGdpr) => isGdpr = false;

        public void IsDaldarioVeriSign(string path, out bool isDaldarioVeriSign) => isDaldarioVeriSign = false;

        public void GetProductType(out int productType) => productType = 0;

        /// <summary>
        /// Handles no window message. The result is given as the number a dispatch call hands back
        /// (BackendSupport reads it with Convert.ToInt32, which a boxed IntPtr does not take).
        /// </summary>
        public void WndProc(IntPtr hwnd, int msg, IntPtr wParam, IntPtr lParam, out bool handled, out object retVal)
        {
            handled = false;
            retVal = 0;
        }

        /// <summary>No test facade is laid out beside this host, so none is looked for.</summary>
        public void ShouldSkipLoadTestFacade(out bool shouldSkip) => shouldSkip = true;

        public void GetTestFacadeInfoRegistryPath(out string regPath) => regPath = string.Empty;
    }
}
