/*
 * Chooses which EdgeBrowserControl implementation to build: the Win10 variant when the information
 * provider reports the new WebView2 as available, otherwise the Win7 variant.
 */
using NorveVia.UI.Core.Browser;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.UI.Core.Visuals.Helpers
{
    public sealed class EdgeBrowserControlFactory : IEdgeBrowserControlFactory
    {
        private readonly IWebViewBrowserInformationProvider _webViewBrowserInformationProvider;

        public EdgeBrowserControlFactory(IWebViewBrowserInformationProvider webViewBrowserInformationProvider)
        {
            // A null provider is rejected here, so Create can use it without checks.
            _webViewBrowserInformationProvider = webViewBrowserInformationProvider.EnsureArgumentIsNotNull(nameof(webViewBrowserInformationProvider));
        }

        /// <summary>
        /// Availability is asked on every call rather than stored, and the configuration is passed
        /// through unchanged, including null.
        /// </summary>
        public EdgeBrowserControl Create(EdgeBrowserConfiguration configuration) => _webViewBrowserInformationProvider.IsNewWebView2Available
                ? (EdgeBrowserControl)new Browser.Win10.EdgeBrowserControl(configuration)
                : new Browser.Win7.EdgeBrowserControl(configuration);
    }
}
