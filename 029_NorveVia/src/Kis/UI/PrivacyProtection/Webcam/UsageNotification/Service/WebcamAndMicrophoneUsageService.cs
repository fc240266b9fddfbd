/*
 * Notification service for a process that uses the webcam and microphone together. It accepts an
 * event only when the same process already has the other device in an active session or an open
 * notification. It then replaces any separate microphone and webcam windows for that process with
 * a single combined widget. Notifications are on when either device is in Monitored mode.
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
    using NorveVia.UI.Framework.Exceptions;

    public sealed class WebcamAndMicrophoneUsageService : AudioVideoDeviceUsageService
    {
        public WebcamAndMicrophoneUsageService(
            ViewNavigator viewNavigator,
            IAccessNotifyEventsFacadeSubscription accessNotifyEventsSubscription,
            ISettingsManager settingsManager,
            IScreenStateDetector desktop,
            AudioVideoDeviceNotificationsContainer notificationsContainer,
            AudioVideoDeviceControlSettings audioVideoDeviceControlSettings)
            : base(viewNavigator, accessNotifyEventsSubscription, settingsManager, desktop, AudioVideoDevice.WebcamAndMicrophone, notificationsContainer, audioVideoDeviceControlSettings)
        {
        }

        protected override void ShowWindow(AudioVideoDeviceNotificationData notification)
        {
            // GetKey yields null when no window exists; closing a window runs the launcher's
            // Closed handler, which removes its entry from the container.
            var microphoneSessionKey = NotificationsContainer.GetKey(
                k =>
                    k.UniqueProcessId == notification.Data.UniqueProcessId &&
                    k.DeviceType == AudioVideoDevice.Microphone);
            if (microphoneSessionKey != null)
            {
                NotificationsContainer.Windows[microphoneSessionKey].Close();
            }

            var webcamSessionKey = NotificationsContainer.GetKey(
                k =>
                    k.UniqueProcessId == notification.Data.UniqueProcessId &&
                    k.DeviceType == AudioVideoDevice.Webcam);
            if (webcamSessionKey != null)
            {
                NotificationsContainer.Windows[webcamSessionKey].Close();
            }

            // Example: process 42 has a webcam window and a microphone event arrives; the webcam
            // window is closed and one combined widget is shown.
            ViewNavigator.ShowWebcamAndMicrophoneWidget(notification);
        }

        protected override bool IsExpectedEvent(AccessNotifyEvent deviceEvent)
        {
            var deviceType = deviceEvent.StreamType.ToDeviceType();
            // Maps each device to its counterpart, and any other stream type throws
            // UnexpectedValueException. Unlike WebcamUsageService, base.IsExpectedEvent is not
            // consulted.
            var deviceTypeOpposite = deviceType switch
            {
                AudioVideoDevice.Microphone => AudioVideoDevice.Webcam,
                AudioVideoDevice.Webcam => AudioVideoDevice.Microphone,
                _ => throw new UnexpectedValueException(deviceType),
            };
            return ActiveSessions.Contains(deviceEvent.UniqueProcessId, deviceTypeOpposite) ||
                NotificationsContainer.Contains(deviceEvent.UniqueProcessId, deviceTypeOpposite);
        }

        protected override bool IsTurnOnDeviceNotification
            => ControlSettings.WebcamMode == MediaDeviceAccessControlMode.Monitored ||
               ControlSettings.MicrophoneMode == MediaDeviceAccessControlMode.Monitored;
    }
}
