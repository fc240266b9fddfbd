/*
 * Microphone variant of the device usage service. It shows the microphone widget, and it counts
 * notifications as on only when the microphone mode is Monitored. On top of the base device-type
 * check, it skips a microphone event when the same process already has a webcam session recorded
 * or a webcam notification open.
 */
using NorveVia.Kis.UI.Services;
using NorveVia.Kis.UI.Services.Settings;
using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.Platform.NativeInterop.Eka.AppCtrl.AvstreamMonitor;
using NorveVia.Platform.NativeInterop.Eka.ProductPlatform.HipsFacade;
using NorveVia.Platform.NativeInterop.Eka.Ui.Services.ScreenStateDetector;
using NorveVia.Platform.UI.Shell.Services.Settings.Settings;
using NorveVia.UI.Framework.Exceptions;

namespace NorveVia.Kis.UI.PrivacyProtection.Webcam.UsageNotification.Service
{
    public sealed class MicrophoneUsageService : AudioVideoDeviceUsageService
    {
        public MicrophoneUsageService(ViewNavigator viewNavigator,
            IAccessNotifyEventsFacadeSubscription accessNotifyEventsSubscription, ISettingsManager settingsManager,
            IScreenStateDetector desktop, AudioVideoDeviceNotificationsContainer notificationsContainer,
            AudioVideoDeviceControlSettings audioVideoDeviceControlSettings)
            : base(viewNavigator, accessNotifyEventsSubscription, settingsManager, desktop,
                AudioVideoDevice.Microphone, notificationsContainer, audioVideoDeviceControlSettings)
        {
        }

        /// <summary>
        /// Receives notifications only after the base class has passed the duplicate and
        /// screen-state checks on the UI thread.
        /// </summary>
        protected override void ShowWindow(AudioVideoDeviceNotificationData notification) =>
            ViewNavigator.ShowMicrophoneWidget(notification);

        protected override bool IsExpectedEvent(AccessNotifyEvent deviceEvent)
        {
            // One process (e.g. a browser) may use both the camera and the microphone,
            // so no microphone warning is shown while the same process already has a camera session or warning.
            return base.IsExpectedEvent(deviceEvent)
                   && ActiveSessions.Contains(deviceEvent.UniqueProcessId, AudioVideoDevice.Webcam) == false
                   && NotificationsContainer.Contains(deviceEvent.UniqueProcessId, AudioVideoDevice.Webcam) == false;
        }

        /// <summary>
        /// Any microphone mode other than Monitored makes CanShowNotifications return false, so no
        /// sessions are recorded.
        /// </summary>
        protected override bool IsTurnOnDeviceNotification =>
            ControlSettings.MicrophoneMode == MediaDeviceAccessControlMode.Monitored;
    }
}
