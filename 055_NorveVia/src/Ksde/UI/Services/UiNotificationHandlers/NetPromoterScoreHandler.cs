/*
 * Turns a survey notification into a request to open the Net Promoter Score window. The base
 * handler passes ProcessNotification the survey data and the accompanying content object,
 * GetContentId reads a Guid identifier from that content, and the launcher receives both. The
 * content is read first through a direct interface cast and, failing that, through the proxy's own
 * interface query.
 */
using System;
using JetBrains.Annotations;
using NorveVia.UI.Common.Ioc;
using NorveVia.Ksde.UI.Services.ViewNavigation;
using NorveVia.Platform.NativeInterop.Eka.Ksde;
using NorveVia.UI.Core.Shared.Ipm;
using NorveVia.UI.Framework.Eka.NativeServices;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;

namespace NorveVia.Ksde.UI.Services.UiNotificationHandlers
{
    using Eka = NorveVia.Platform.NativeInterop.Eka;
	/// <summary>
	/// Handler netpromoterscore notification
	/// </summary>
	[Export(typeof(IUiNotificationContentHandler))]
	[Export(typeof(NetPromoterScoreHandler))]
	public sealed class NetPromoterScoreHandler : UiNotificationContentHandler<Eka.Ksde.UserSurveyData>
	{
		private readonly ViewLauncher _viewLauncher;

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="viewLauncher">Instance of <see cref="ViewLauncher"/> to request Net Promoter Score window</param>
		public NetPromoterScoreHandler([NotNull] ViewLauncher viewLauncher)
		{
			Guard.ArgumentIsNotNull(viewLauncher, "viewLauncher");
			_viewLauncher = viewLauncher;
		}

		/// <inheritdoc />
		protected override bool ProcessNotification(
			string tag,
			Eka.Ksde.UserSurveyData userSurveyData,
			IUnknownInterface ipmContent)
		{
			// GetContentId runs before the launcher is called, so a content object without a
			// readable identifier stops processing before any window is requested.
			_viewLauncher.ShowNetPromoterScoreWindow(userSurveyData, GetContentId(ipmContent));
			return true;
		}

		private static string GetContentId(IUnknownInterface ipmContent)
		{
			Guard.ArgumentIsNotNull(ipmContent, nameof(ipmContent));
			Trace.TraceInformation($"IpmContent is of type {ipmContent.GetType()}");
			var content = ipmContent as Eka.ProductPlatform.Ipm.IContent;
			if(content is null)
			{
				// The ?. makes a non-proxy object yield null here, which the following guard then
				// reports.
				content = (ipmContent as NorveVia.Platform.NativeInterop.Details.BaseProxy)?.InternalQueryInterface<Eka.ProductPlatform.Ipm.IContent>();
				Guard.IsNotNull(content, "Can't query IContent interface from IpmContent", nameof(content));
			}

			var contentId = Guid.Empty;
			Guard.Assert(content.GetId(ref contentId), "Can't get ContentId", "content.GetId(ref contentId)");

			Trace.TraceInformation($"Get ContentId {contentId} for NetPromoterScore");

			return contentId.ToString();
		}
	}
}
