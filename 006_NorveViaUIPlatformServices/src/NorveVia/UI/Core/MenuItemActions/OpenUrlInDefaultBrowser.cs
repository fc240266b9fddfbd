/*
 * Opens an external link in the default browser, traces it together with the referring page, and
 * records the click in UI statistics.
 */
using NorveVia.UI.Core.Navigation;
using NorveVia.UI.Core.Urls;
using NorveVia.UI.Core.Services;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Log.InterpolatedStringHandlers;
using NorveVia.UI.Platform.Services.Statistics;

namespace NorveVia.UI.Platform.Services
{
	public class OpenUrlInDefaultBrowser
	{
		private readonly UIStatisticsHandler _uiStatisticsSender;
		private readonly IWebBrowserLauncher _webBrowserLauncher;

		public OpenUrlInDefaultBrowser(UIStatisticsHandler uiStatisticsSender, IWebBrowserLauncher webBrowserLauncher)
		{
			Guard.ArgumentIsNotNull(uiStatisticsSender);
			Guard.ArgumentIsNotNull(webBrowserLauncher);
			_uiStatisticsSender = uiStatisticsSender;
			_webBrowserLauncher = webBrowserLauncher;
		}

		public void OpenExternalUrl(string url, string refererUrl)
		{
			// An empty url is rejected, but an empty refererUrl passes, because only null is
			// checked for it.
			Guard.ArgumentIsNotNullOrEmpty(url, $"{nameof(url)} must not be null or empty", nameof(url));
			Guard.ArgumentIsNotNull(refererUrl);

			// RemovePrivateData is applied only to the traced text; the browser receives url
			// exactly as passed in.
			NavigationTrace.Tracer.TraceInformation($"Open url from {refererUrl}: {url.RemovePrivateData()}");
			_webBrowserLauncher.OpenInDefaultBrowserAsync(url);

			// The click is reported with null as the first argument and the referer as the second.
			_uiStatisticsSender.SendClick(null, refererUrl);
		}
	}
}
