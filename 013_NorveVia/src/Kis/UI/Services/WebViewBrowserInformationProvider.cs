/*
 * Supplies WebView browser details. The profile folder comes from the native WebView information
 * provider. The WebView2 path is chosen from the core browser environment by operating system
 * version.
 */
namespace NorveVia.Kis.UI.Services
{
    using Platform.NativeInterop.Eka.ProductPlatform.Ui;
    using NorveVia.UI.Core.Browser;
    using NorveVia.UI.Framework.Guards;
    using NorveVia.UI.Framework.SystemInfo;

    public sealed class WebViewBrowserInformationProvider : IWebViewBrowserInformationProvider
    {
        private readonly IWebViewInformationProvider _nativeWebViewInformationProvider;
        private readonly ICoreBrowserEnvironment _coreBrowserEnvironment;

        /// <summary>
        /// Evaluated on each access; it is true only on Windows 10 RS6 or later.
        /// </summary>
        public bool IsNewWebView2Available => OperatingSystemInfo.IsWin10Rs6OrHigher;

        public WebViewBrowserInformationProvider(IWebViewInformationProvider nativeWebViewInformationProvider, ICoreBrowserEnvironment coreBrowserEnvironment)
        {
            _nativeWebViewInformationProvider = Guard.EnsureArgumentIsNotNull(nativeWebViewInformationProvider);
            _coreBrowserEnvironment = Guard.EnsureArgumentIsNotNull(coreBrowserEnvironment);
        }

        /// <summary>
        /// Forwarded to the native provider on every call; no value is cached here.
        /// </summary>
        public string GetProfileFolder() => _nativeWebViewInformationProvider.GetProfileFolder();

        /// <summary>
        /// Windows 10 RS6 and later get WebView2PathWin10, and every older system gets
        /// WebView2PathWin7. The choice is made again on each read.
        /// </summary>
        public string WebView2Path => IsNewWebView2Available
                                      ? _coreBrowserEnvironment.WebView2PathWin10
                                      : _coreBrowserEnvironment.WebView2PathWin7;
    }
}
