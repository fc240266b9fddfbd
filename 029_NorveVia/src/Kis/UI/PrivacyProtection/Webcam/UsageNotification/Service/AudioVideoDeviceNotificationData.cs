/*
 * Pairs a native device-access event with the access controller for it, as one settable
 * notification payload.
 */
using JetBrains.Annotations;
using NorveVia.Platform.NativeInterop.Eka.AppCtrl.AvstreamMonitor;

namespace NorveVia.Kis.UI.PrivacyProtection.Webcam.UsageNotification.Service
{
	public class AudioVideoDeviceNotificationData
	{
		[NotNull]
		public AccessNotifyEvent? Data { get; set; }

		[NotNull]
		public IAccessControl? Controller { get; set; }
	}
}
