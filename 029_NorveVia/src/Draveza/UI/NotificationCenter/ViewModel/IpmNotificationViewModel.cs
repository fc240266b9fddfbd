/*
 * Shows an in-product message about the licence, taking its title and description from the IPM
 * data. The notification id is always IpmLicenseNotification, while product type, severity and
 * commands pass to the base class. Building an instance also reports a shown statistic.
 */
using System.Collections.Generic;
using NorveVia.Kis.UI.NotificationCenter.Service;
using NorveVia.Platform.NativeInterop.Eka.Bl.NotificationCenter;
using NorveVia.Platform.NativeInterop.Eka.ProtectionStatistics.FeatureUsage;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.UI.Common.Statistic.UiEventStatistics;
using NorveVia.UI.Core.Statistic;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Localization.Services.Statistics;

namespace NorveVia.Kis.UI.NotificationCenter.ViewModel
{
	[UiEventStatistics(Send = Send.Shown)]
	public sealed class IpmNotificationViewModel : CustomNotificationViewModel
	{
		public IpmNotificationViewModel(IpmLicenseNotificationData ipmData, ProductType productType,
			NotificationSeverity severity, UiEventIpmStatisticsSender uiEventIpmStatisticsSender,
			IList<NotificationCommand> commands)
			: base(productType, NotificationId.IpmLicenseNotification, severity, commands)
		{
			Guard.ArgumentIsNotNull(ipmData, "ipmData");
			Guard.ArgumentIsNotNull(uiEventIpmStatisticsSender, "uiEventIpmStatisticsSender");

			Title = ipmData.Title;
			Message = ipmData.Description;

			// Runs at the end of the constructor, after both guards and the text assignments, so
			// each instance that gets this far calls SendShownStatistic once with its content id
			// and the IpmNotification group.
			uiEventIpmStatisticsSender.SendShownStatistic(this, ipmData.ContentId, EventGroup.IpmNotification);
		}

		public string Title { get; private set; }
		public string Message { get; private set; }
	}
}
