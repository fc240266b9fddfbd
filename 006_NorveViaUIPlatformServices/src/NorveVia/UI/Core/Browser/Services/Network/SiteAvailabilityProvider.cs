using System;

using NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Bl;

using NorveVia.UI.Framework.Diagnostics;
using NorveVia.UI.Framework.Eka.Extensions.Optional;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;

using NorveVia.UI.Core.Log;
using NorveVia.UI.Core.Urls;

using ResultCode = NorveVia.Platform.NativeInterop.Eka.ResultCode;

namespace NorveVia.UI.Core.Browser.Services.Network
{
	/// <summary>
	/// Exposes logic to verify the availability of a site using an <see cref="ISiteAvailabilityProvider"/>.
	/// </summary>
	public static class SiteAvailabilityProvider
	{
		/// <summary>
		/// Specifies whether the site at the given link is available.
		/// </summary>
		/// <param name="siteAvailabilityProvider">The site availability server API.</param>
		/// <param name="link">The link to the site.</param>
		/// <param name="timeout">The timeout for the check.</param>
		/// <returns>true, if the site is available, otherwise false.</returns>
		public static bool IsSiteAvailable(ISiteAvailabilityProvider siteAvailabilityProvider, string link, TimeSpan? timeout = null)
		{
			Guard.ArgumentIsNotNull(siteAvailabilityProvider);

			// Null and empty links return false before parsing; whitespace-only links go on to
			// parsing.
			if (string.IsNullOrEmpty(link))
			{
				Trace.TraceWarning("Provided link is empty");
				return false;
			}

			// An unparsable link logs a warning and yields false, because the nullable result of
			// the lift defaults to false.
			return link
				.TryParseUri()
				.Otherwise(() => Trace.TraceWarning($"Invalid url: {link}"))
				.LiftToNullable(l => IsSiteAvailableImpl(siteAvailabilityProvider, l, timeout))
				.GetValueOrDefault();
		}

		private static bool IsSiteAvailableImpl(ISiteAvailabilityProvider siteAvailabilityProvider, Uri uri, TimeSpan? timeout)
		{
			// Local file links skip the network check and always count as available.
			if (uri.IsFile)
			{
				Trace.TraceInformation($"Url is local: {uri.OriginalString}");
				return true;
			}

			// Any scheme other than https, including plain http, is rejected without asking the
			// provider.
			if (uri.Scheme != Uri.UriSchemeHttps)
			{
				Trace.TraceInformation($"Product does not support unsecure protocol: {uri.Scheme}");
				return false;
			}

			// A missing timeout is passed as 0 milliseconds; a 2.5 second timeout becomes 2500.
			// Only ResultCode.sOk counts as available.
			return siteAvailabilityProvider.CheckSiteAvailability(uri.AbsoluteUri, (uint)(timeout?.TotalMilliseconds ?? 0)) == ResultCode.sOk;
		}

		private static readonly ComponentTracer Trace = ComponentTracer.Get(CoreTraceComponents.WebBrowser);

	}
}
