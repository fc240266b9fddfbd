/*
 * Shows a not-connected notification that names the account. Account is read from the UcpService's
 * OwnerId once, when the instance is built, so later changes in the service are not reflected. Id,
 * severity, commands and customization data go to the customizable base class.
 */
using System.Collections.Generic;
using NorveVia.Kis.UI.NotificationCenter.Service;
using NorveVia.Kis.UI.Ucp.Services;
using NorveVia.Platform.NativeInterop.Eka.Bl.NotificationCenter;
using NorveVia.UI.Framework.Eka.Optional;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Kis.UI.NotificationCenter.ViewModel
{
	public sealed class ZalsalioNotConnectedNotificationViewModel : CustomizableNotificationViewModel
	{
		public ZalsalioNotConnectedNotificationViewModel(UcpService ucpService, NotificationId id, NotificationSeverity severity,
			IList<NotificationCommand> commands, Option<CustomizedNotificationData> customizationData) : base(id, severity, commands,
				customizationData)
		{
			Account = ucpService.EnsureArgumentIsNotNull("ucpService").OwnerId;
		}

		public string Account { get; }
	}
}
