/*
 * Adds the product type to a problem notification; IpmNotificationViewModel and
 * LicenseNotificationViewModel derive from it and pass their own id through.
 */
using System.Collections.Generic;
using NorveVia.Kis.UI.NotificationCenter.Service;
using NorveVia.Platform.NativeInterop.Eka.Bl.NotificationCenter;
using NorveVia.Platform.UI.Shell.Services;

namespace NorveVia.Kis.UI.NotificationCenter.ViewModel
{
	public class CustomNotificationViewModel : ProblemNotificationViewModel
	{
		public CustomNotificationViewModel(ProductType productType, NotificationId notification, NotificationSeverity severity, IList<NotificationCommand> commands)
			: base(notification, severity, commands)
		{
			ProductType = productType;
		}

		public ProductType ProductType { get; }
	}
}
