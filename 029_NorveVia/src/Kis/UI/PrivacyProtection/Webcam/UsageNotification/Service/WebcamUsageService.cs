/*
 * Notification service for webcam-only use by a process. It defers to the combined
 * webcam-and-microphone service whenever the same process already has a microphone session or
 * microphone notification, and shows the webcam widget otherwise. Notifications are on only when
 * the webcam mode is Monitored.
 */
namespace NorveVia.Kis.UI.PrivacyProtection.Webcam.UsageNotification.Service
{
    using NorveVia.Kis.UI.Services;
    using NorveVia.Kis.UI.Services.Settings;
    using NorveVia.Kis.UI.Services.ViewNavigation;
    using NorveVia.Platform.NativeInterop.Eka.AppCtrl.AvstreamMonitor;
    using NorveVia.Platform.NativeInterop.Eka.ProductPlatform.HipsFacade;
    using NorveVia.Platform.NativeInterop.Eka.Ui.Services.ScreenStateDetector;
    using NorveVia.Platform.UI.Shell.Services.Settings.Settings;

    public sealed class WebcamUsageService : AudioVideoDeviceUsageService
    {
        public WebcamUsageService(
            ViewNavigator viewNavigator,
            IAccessNotifyEventsFacadeSubscription accessNotifyEventsSubscription,
            ISettingsManager settingsManager,
            IScreenStateDetector desktop,
            AudioVideoDeviceNotificationsContainer notificationsContainer,
            AudioVideoDeviceControlSettings audioVideoDeviceControlSettings)
            : base(
                viewNavigator,
                accessNotifyEventsSubscription,
                settingsManager,
                desktop,
                AudioVideoDevice.Webcam,
                notificationsContainer,
                audioVideoDeviceControlSettings)
        {
        }

        protected override void ShowWindow(AudioVideoDeviceNotificationData notification)
            => ViewNavigator.ShowWebcamWidget(notification);

        /// <summary>
        /// Example: process 42 opens the webcam while its microphone session is active. This
        /// returns false, and the combined service, which checks the opposite device, accepts the
        /// event instead.
        /// </summary>
        protected override bool IsExpectedEvent(AccessNotifyEvent deviceEvent)
            => base.IsExpectedEvent(deviceEvent) &&
               !ActiveSessions.Contains(deviceEvent.UniqueProcessId, AudioVideoDevice.Microphone) &&
               !NotificationsContainer.Contains(deviceEvent.UniqueProcessId, AudioVideoDevice.Microphone);

        protected override bool IsTurnOnDeviceNotification
            => ControlSettings.WebcamMode == MediaDeviceAccessControlMode.Monitored;
    }
}
