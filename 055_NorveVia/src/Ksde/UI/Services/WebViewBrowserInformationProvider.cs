/*
 * Answers WebView questions for the UI by forwarding the profile folder lookup to a native
 * provider and by choosing the WebView2 path from the core browser environment according to the OS
 * version: the Win10 path on Windows 10 RS6 or later, and the Win7 path otherwise.
 */
using NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Ui;
using NorveVia.UI.Core.Browser;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.SystemInfo;

namespace NorveVia.Ksde.UI.Services
{
    public sealed class WebViewBrowserInformationProvider : IWebViewBrowserInformationProvider
    {
        public WebViewBrowserInformationProvider(IWebViewInformationProvider nativeWebViewInformationProvider,
            ICoreBrowserEnvironment coreBrowserEnvironment)
        {
            _nativeWebViewInformationProvider = Guard
                .EnsureArgumentIsNotNull(nativeWebViewInformationProvider, nameof(nativeWebViewInformationProvider));
            _coreBrowserEnvironment = Guard.EnsureArgumentIsNotNull(coreBrowserEnvironment, nameof(coreBrowserEnvironment));
        }

        public string GetProfileFolder()
        {
            return _nativeWebViewInformationProvider.GetProfileFolder();
        }

        /// <summary>
        /// Evaluated on every access, and WebView2Path checks it again on every read.
        /// </summary>
        public bool IsNewWebView2Available => OperatingSystemInfo.IsWin10Rs6OrHigher;

        public string WebView2Path => IsNewWebView2Available
            ? _coreBrowserEnvironment.WebView2PathWin10
            : _coreBrowserEnvironment.WebView2PathWin7;

        private readonly IWebViewInformationProvider _nativeWebViewInformationProvider;
        private readonly ICoreBrowserEnvironment _coreBrowserEnvironment;
    }
}
