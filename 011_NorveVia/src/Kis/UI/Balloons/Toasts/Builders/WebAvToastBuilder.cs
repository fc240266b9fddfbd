using System.Collections.Generic;

using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.Platform.NativeInterop.Eka.Bl.Balloons.Antiphishing;
using NorveVia.Platform.NativeInterop.Eka.Bl.Balloons.WebAntivirus;
using NorveVia.Platform.UI.Toasts.Builders;
using NorveVia.UI.Core;
using NorveVia.UI.Core.Toasts;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Platform.Services.Toasts;

namespace NorveVia.Kis.UI.Balloons.Toasts.Builders
{
	/// <summary>
	/// <see cref="T:NorveVia.UI.Core.Toasts.Win10ToastData" /> builder for AV-related notifications.
	/// </summary>
	public sealed class WebAvToastBuilder : ToastBuilderBase
	{
		/// <summary>
		/// Creates a <see cref="T:NorveVia.UI.Core.Toasts.Win10ToastData" /> instance corresponding to the <b>PhishingLink(Allowed|Prohibited)</b> notification.
		/// </summary>
		/// <param name="balloon">
		/// The <b>PhishingLink(Allowed|Prohibited)</b> eka event data.
		/// </param>
		/// <returns>
		/// A <see cref="T:NorveVia.UI.Core.Toasts.Win10ToastData" /> instance corresponding to the <b>PhishingLink(Allowed|Prohibited)</b> eka event.
		/// </returns>
		public static Win10ToastData CreatePhishingLinkToast(PhishingLinkProcessedBalloon balloon)
		{
			Guard.ArgumentIsNotNull(balloon, null, "balloon");
			// The key is "PhishingLink" followed by the Result enum name, for example
			// "PhishingLinkAllowed". Each Result value needs its own resource. The URL is
			// truncated before display.
			return CreateToastData("PhishingLink" + balloon.Result, ToastAction.AntiVirusLink, null, new Dictionary<string, string> { 
			{
				"Url",
				balloon.Url.GetTruncatedString()
			} });
		}

		/// <summary>
		/// Creates a <see cref="T:NorveVia.UI.Core.Toasts.Win10ToastData" /> instance corresponding to the <b>WebAvLink(Malware|Riskware)(Allowed|Prohibited)</b> notification.
		/// </summary>
		/// <param name="balloon">
		/// The <b>WebAvLink(Malware|Riskware)(Allowed|Prohibited)</b> eka event data.
		/// </param>
		/// <returns>
		/// A <see cref="T:NorveVia.UI.Core.Toasts.Win10ToastData" /> instance corresponding to the <b>WebAvLink(Malware|Riskware)(Allowed|Prohibited)</b> eka event.
		/// </returns>
		internal static Win10ToastData CreateInfectedDownloadProcessedToast(WebInfectedDownloadProcessedBalloon balloon)
		{
			Guard.ArgumentIsNotNull(balloon, null, "balloon");
			// 6 maps to Riskware, and 10003 or 10004 map to Malware. Any other type gives an empty
			// segment, so the key becomes "WebAvLink" plus Result alone.
			string arg = balloon.MalwareType switch
			{
				6u => "Riskware", 
				10003u or 10004u => "Malware", 
				_ => string.Empty, 
			};
			// This builds keys such as "WebAvLinkMalwareProhibited". Every combination of type
			// segment and Result needs a matching resource.
			string key = $"WebAvLink{arg}{balloon.Result}";
			return CreateToastData(key, ToastAction.AntiVirusLink, null, new Dictionary<string, string> { 
			{
				"Url",
				balloon.Url.GetTruncatedString()
			} });
		}
	}
}
