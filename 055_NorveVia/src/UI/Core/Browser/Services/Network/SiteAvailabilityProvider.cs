/*
 * Decides whether a link can be opened, returning false for a null or empty link and for one that
 * TryParseUri cannot turn into a Uri. A parsed file URI counts as available with no further check,
 * and any scheme other than https is refused. Only an https address reaches the native
 * ISiteAvailabilityProvider, and it counts as available only when that call returns sOk.
 */
namespace NorveVia.UI.Core.Browser.Services.Network
{
	using System;
	using NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Bl;
	using UI.Framework.Eka.Extensions.Optional;
	using UI.Framework.Guards;
	using UI.Framework.Log;
	using Log;
	using Urls;

	/// <summary>
	/// Провайдер для логики по проверке доступа к сайтам
	/// </summary>
	public static class SiteAvailabilityProvider
	{
		/// <summary>
		/// Проверка доступности сайта
		/// </summary>
		/// <param name="siteAvailabilityProvider">Провайдер для проверки доступности сайтов</param>
		/// <param name="link">Ссылка на проверяемый сайт</param>
		/// <param name="timeout">Таймаут проверки доступности</param>
		/// <returns>Доступен ли сайт</returns>
		public static bool IsSiteAvailable(ISiteAvailabilityProvider siteAvailabilityProvider, string link, TimeSpan? timeout = null)
		{
			Guard.ArgumentIsNotNull(siteAvailabilityProvider);

			if (string.IsNullOrEmpty(link))
			{
				Trace.TraceWarning("Provided link is empty");
				return false;
			}

			// A link that does not parse is traced as invalid, and GetValueOrDefault on the
			// resulting bool? then gives false.
			return link.TryParseUri()
				.Otherwise(() => Trace.TraceWarning($"Invalid url: {link}"))
				.LiftToNullable(l => IsSiteAvailableImpl(siteAvailabilityProvider, l, timeout))
				.GetValueOrDefault();
		}

		private static bool IsSiteAvailableImpl(ISiteAvailabilityProvider siteAvailabilityProvider, Uri uri, TimeSpan? timeout)
		{
			// Local file URIs skip the network check entirely.
			if (uri.IsFile)
			{
				Trace.TraceInformation($"Url is local: {uri.OriginalString}");
				return true;
			}

			// The comparison is exact against "https", so http, ftp and every other scheme return
			// false without calling the native side.
			if (uri.Scheme != Uri.UriSchemeHttps)
			{
				Trace.TraceInformation($"Product does not support unsecure protocol: {uri.Scheme}");
				return false;
			}

			// A null timeout is sent as 0 ms. Otherwise TotalMilliseconds is cast to uint, which
			// drops the fraction, so 1.5 s becomes 1500 and 2.0007 s becomes 2000.
			var result = siteAvailabilityProvider.CheckSiteAvailability(uri.AbsoluteUri, (uint) (timeout?.TotalMilliseconds ?? 0));

			return result == NorveVia.Platform.NativeInterop.Eka.ResultCode.sOk;
		}

		/// <summary>
		/// Every check in this class traces under the WebBrowser component.
		/// </summary>
		private static readonly ComponentTracer Trace = ComponentTracer.Get(Log.CoreTraceComponents.WebBrowser);
	}
}
