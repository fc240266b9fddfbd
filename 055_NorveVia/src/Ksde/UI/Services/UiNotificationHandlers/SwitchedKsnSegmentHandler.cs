/*
 * Forwards switched-segment notifications to the dashboard notifications controller.
 * ProcessNotification hands over the notification data to be shown, and RevokeNotification asks
 * the same controller to remove it. Both the tag and the accompanying content object are ignored,
 * so revocation names no particular notification.
 */
using JetBrains.Annotations;
using NorveVia.UI.Common.Ioc;
using NorveVia.Ksde.UI.Services.Confirmations;
using NorveVia.Platform.NativeInterop.Eka.Bl.NotificationCenter;
using NorveVia.UI.Core.Shared.Ipm;
using NorveVia.UI.Framework.Eka.NativeServices;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Ksde.UI.Services.UiNotificationHandlers
{
    using Eka = NorveVia.Platform.NativeInterop.Eka;
	/// <summary>
	/// Handle switched KSN Segment notification
	/// </summary>
	[Export(typeof(IUiNotificationContentHandler))]
	[Export(typeof(SwitchedKsnSegmentHandler))]
	public sealed class SwitchedKsnSegmentHandler : UiNotificationContentHandler<Eka.Bl.NotificationCenter.SwitchedKSNSegmentData>
	{
		private readonly DashboardNotificationsController _notificationsController;

		public SwitchedKsnSegmentHandler([NotNull] DashboardNotificationsController notificationsController)
		{
			Guard.ArgumentIsNotNull(notificationsController, "notificationsController");
			_notificationsController = notificationsController;
		}

		/// <inheritdoc />
        protected override bool ProcessNotification(string tag, Eka.Bl.NotificationCenter.SwitchedKSNSegmentData notification, IUnknownInterface ipmContent)
        {
			_notificationsController.ShowSwitchedKsnSegmentNotication(notification);
			// Returning true reports the notification as handled, whatever the controller did with
			// it.
			return true;
		}

		/// <inheritdoc />
		protected override void RevokeNotification(string tag)
		{
			_notificationsController.RevokeSwitchedKsnSegmentNotification();
		}
	}
}
