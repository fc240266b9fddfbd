/*
 * Works out which browser handles a URL protocol on Windows by reading the registry. On Vista or
 * later the per-user UserChoice ProgId is followed to its open command, with the protocol's own
 * open command under HKEY_CLASSES_ROOT as the fallback and as the only route on older systems. The
 * command line found is matched case-insensitively against known executable names to pick a
 * BrowserType, with Default when nothing matches. Each registry key is disposed right after its
 * single value is read.
 */
using NorveVia.UI.Core.Log;
using NorveVia.UI.Framework.Eka.Extensions.Optional;
using NorveVia.UI.Framework.Eka.Optional;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.SystemInfo;
using Microsoft.Win32;

namespace NorveVia.UI.Core.Services.DefaultBrowsers
{
	using System;

	public sealed class DefaultBrowserInfoProvider : IDefaultBrowserProvider
	{
		public BrowserType GetDefaultBrowser(string protocol)
		{
			Guard.ArgumentIsNotNullOrEmpty(protocol, "protocol must not be null or empty", nameof(protocol));
			var requestedBrowserName = GetDefaultBrowserPath(protocol);
			Trace.TraceInformation($"Default browser for {protocol} is {requestedBrowserName}");

			// Checks run in this order and the first substring hit wins, so a command containing
			// several names maps to the earliest one listed.
			if (requestedBrowserName.IndexOf("chrome.exe", StringComparison.OrdinalIgnoreCase) >= 0)
			{
				return BrowserType.Chrome;
			}

			if (requestedBrowserName.IndexOf("firefox.exe", StringComparison.OrdinalIgnoreCase) >= 0)
			{
				return BrowserType.Firefox;
			}

			if (requestedBrowserName.IndexOf("iexplore.exe", StringComparison.OrdinalIgnoreCase) >= 0)
			{
				return BrowserType.InternetExplorer;
			}

			if (requestedBrowserName.IndexOf("yandexbrowser", StringComparison.OrdinalIgnoreCase) >= 0)
			{
				return BrowserType.YandexBrowser;
			}

			if (requestedBrowserName.IndexOf("msedge.exe", StringComparison.OrdinalIgnoreCase) >= 0 ||
				requestedBrowserName.IndexOf("launchwinapp.exe", StringComparison.OrdinalIgnoreCase) >= 0)
			{
				return BrowserType.Edge;
			}

			// Any command line without a recognised name, including an empty one, ends here.
			return BrowserType.Default;
		}

		private static readonly ComponentTracer Trace = ComponentTracer.Get(CoreTraceComponents.WebBrowser);

		public static string GetDefaultBrowserPath(string protocol)
		{
			Guard.ArgumentIsNotNullOrEmpty(protocol, "protocol must not be null or empty", nameof(protocol));
			return Environment.OSVersion.IsVistaOrHigher()
				? GetVistaDefaultBrowserPath(protocol)
				: GetXpDefaultBrowserPath(protocol);
		}

		private static string GetVistaDefaultBrowserPath(string protocol)
		{
			var urlAssociations =
				string.Format(@"SOFTWARE\Microsoft\Windows\shell\Associations\UrlAssociations\{0}\UserChoice",
					protocol);

			// Opens UserChoice and reads its Progid, then opens that ProgId's open\command key
			// under HKEY_CLASSES_ROOT and reads its default value (empty name); failures are
			// traced, and if the chain yields nothing the XP-style lookup supplies the result.
			return Option.FromReference(Registry.CurrentUser.OpenSubKey(urlAssociations))
				.Otherwise(() => Trace.TraceError("cannot open regkey: {0}", urlAssociations))
				.Lift(key => GetOnceRegValue(key, "Progid"))
				.Do(val => Trace.TraceInformation("{0} associated with: {1}", protocol, val))
				.Lift(val => Registry.ClassesRoot.OpenSubKey(val + @"\Shell\open\command\"))
				.Otherwise(() => Trace.TraceError(@"cannot open regkey: \Shell\open\command\"))
				.Lift(createCommandKey => GetOnceRegValue(createCommandKey, string.Empty)?.ToString())
				.UnwrapOrCreate(() => GetXpDefaultBrowserPath(protocol));
		}

		private static string GetXpDefaultBrowserPath(string protocol)
		{
			Trace.TraceInformation("Searching for default browser (XP style)");
			// Opens the protocol's own open\command key read-only and reads its default value.
			return Option.FromReference(Registry.ClassesRoot.OpenSubKey(protocol + @"\shell\open\command", false))
				.Otherwise(() => Trace.TraceError("cannot open regkey: <proto>\\Shell\\open\\command\\"))
				.Lift(key => GetOnceRegValue(key, string.Empty)?.ToString())
				.GetStringOrEmpty();
		}

		private static object GetOnceRegValue(RegistryKey key, string path)
		{
			var ret = key.GetValue(path);
			// Disposing here means callers must not use the key after this call.
			key.Dispose(); //key is single used
			return ret;
		}
	}
}
