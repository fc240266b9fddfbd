using System.Text.Json;
using NorveVia.UI.Core.Log;

namespace NorveVia.UI.Core.Browser
{
    /// <summary>
    /// The browser control over WebView2, which the browser assemblies give for Windows 10 and
    /// Windows 7; disposing it disposes the WebView2 control.
    /// </summary>
    public abstract class EdgeBrowserControl : EdgeBrowserControlBase
    {
        protected EdgeBrowserControl()
            : this(null)
        {
        }

        protected EdgeBrowserControl(EdgeBrowserConfiguration? configuration)
            : base(configuration, CoreTraceComponents.WebBrowser)
        {
        }

        /// <summary>
        /// Starts the browser engine ahead of the first page, so the first page shows sooner.
        /// </summary>
        public abstract void Warmup();

        /// <summary>
        /// The HTTP statuses of the current page's resources that failed, by resource address.
        /// </summary>
        public abstract IDictionary<string, ResponseState> GetErrorHttpStatusesForRequestedResource();

        public override void Dispose()
        {
            DisposeWebView2Control();
        }

        protected abstract void DisposeWebView2Control();

        /// <summary>
        /// A page script's result comes back as a JSON value; the page's HTML is a JSON string,
        /// read here into plain text. A result that is no JSON string throws.
        /// </summary>
        protected string DecodeRawHtml(string rawHtml)
        {
            return JsonSerializer.Deserialize<string>(rawHtml);
        }
    }
}
