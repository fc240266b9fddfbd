/*
 * Answers WebView2 questions for the UI. The profile folder comes from the native provider, and
 * the WebView2 path is chosen between the browser environment's two paths according to the
 * operating system version.
 */
using NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Ui;
using NorveVia.UI.Core.Browser;
using NorveVia.UI.Framework.SystemInfo;

using NorveVia.UI.Framework.Guards;

namespace NorveVia.Kart.UI.Services
{
    public sealed class WebViewBrowserInformationProvider : IWebViewBrowserInformationProvider
    {
        private readonly IWebViewInformationProvider _nativeWebViewInformationProvider;
        private readonly ICoreBrowserEnvironment _coreBrowserEnvironment;

        public WebViewBrowserInformationProvider(
            IWebViewInformationProvider nativeWebViewInformationProvider,
            ICoreBrowserEnvironment coreBrowserEnvironment
        )
        {
            _nativeWebViewInformationProvider = nativeWebViewInformationProvider
                .EnsureArgumentIsNotNull(nameof(nativeWebViewInformationProvider));

            _coreBrowserEnvironment = coreBrowserEnvironment
                .EnsureArgumentIsNotNull(nameof(coreBrowserEnvironment));
        }

        public string GetProfileFolder() => _nativeWebViewInformationProvider.GetProfileFolder();

        /// <summary>
        /// Read from OperatingSystemInfo on each access; it is true on Windows 10 RS6 or later.
        /// WebView2Path uses it to pick a path, so on an older system the flag is false and the
        /// Win7 path is returned.
        /// </summary>
        public bool IsNewWebView2Available => OperatingSystemInfo.IsWin10Rs6OrHigher;

        /// <summary>
        /// Path to WebView2
        /// </summary>
        public string WebView2Path =>
            IsNewWebView2Available ? _coreBrowserEnvironment.WebView2PathWin10 : _coreBrowserEnvironment.WebView2PathWin7;
    }
}
