/*
 * Base service that receives device access begin/end events, records open sessions and decides
 * whether to show a usage notification for one device type. The constructor subscribes the
 * instance to the access event facade. From then on OnBeginAccess and OnEndAccess drive
 * everything. A begin event passes the settings gates, is recorded in ActiveSessions, is filtered
 * by IsExpectedEvent, and is then handed to the UI thread. There ShowNotification drops duplicates
 * and suppresses display when the screen is off or locked before calling the subclass's
 * ShowWindow. An end event removes the session and raises DeviceReleased when the key's last
 * session ends.
 */
using System;
using System.Linq;
using NorveVia.Kis.UI.Services;
using NorveVia.Kis.UI.Services.Settings;
using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.Platform.NativeInterop.Eka.AppCtrl.AvstreamMonitor;
using NorveVia.Platform.NativeInterop.Eka.ProductPlatform.HipsFacade;
using NorveVia.Platform.NativeInterop.Eka.Ui.Services.ScreenStateDetector;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.Platform.UI.Shell.Services.Settings.Settings;
using NorveVia.UI.Framework.Eka.NativeServices;
using NorveVia.UI.Framework.Extensions.Enumerables;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Threading.Executing;
using NorveVia.UI.Platform.Services.Settings;

namespace NorveVia.Kis.UI.PrivacyProtection.Webcam.UsageNotification.Service
{
    public abstract class AudioVideoDeviceUsageService : IAccessNotifyEvents, IUnknownInterface
    {
        protected AudioVideoDeviceUsageService(ViewNavigator viewNavigator,
            IAccessNotifyEventsFacadeSubscription accessNotifyEventsSubscription, ISettingsManager settingsManager,
            IScreenStateDetector desktop, AudioVideoDevice device,
            AudioVideoDeviceNotificationsContainer notificationsContainer,
            AudioVideoDeviceControlSettings audioVideoDeviceControlSettings)
        {
            ViewNavigator = Guard.EnsureArgumentIsNotNull(viewNavigator, nameof(viewNavigator));
            _desktop = Guard.EnsureArgumentIsNotNull(desktop, nameof(desktop));  
            NotificationsContainer = Guard.EnsureArgumentIsNotNull(notificationsContainer, nameof(notificationsContainer));
            ControlSettings = Guard.EnsureArgumentIsNotNull(audioVideoDeviceControlSettings, nameof(audioVideoDeviceControlSettings));

            // The settings manager is only read here. The two IEnableable objects are kept so
            // their Enabled flags are read again on every CanShowNotifications call.
            Guard.ArgumentIsNotNull(settingsManager, nameof(settingsManager));
            _hipsSettings = settingsManager.ApplicationControlSettings;
            _protectionSettings = settingsManager.ProtectionSettings;

            _device = device;
            Trace = ComponentTracer.Get("ApplicationControl", this);
            Trace.TraceInformation($"AudioVideo device monitor is {TraceEnabled(ControlSettings.Enabled)}");

            // Subscription happens last, after all fields are set. It passes this object before a
            // subclass constructor body has run.
            Guard.EnsureArgumentIsNotNull(accessNotifyEventsSubscription, nameof(accessNotifyEventsSubscription))
                .Subscribe(this);
        }
        
        /// <summary>
        /// Starting with an empty handler lets DeviceReleased be invoked without a null check when
        /// no one has subscribed.
        /// </summary>
        public event AccessNotifyEventHandler DeviceReleased = args => { };

        public MediaDeviceAccessControlMode WebcamMode => ControlSettings.WebcamMode;

        public MediaDeviceAccessControlMode MicrophoneMode => ControlSettings.MicrophoneMode;

        public T QueryInterface<T>() => throw new NotSupportedException();

        public bool IsDeviceActive(AudioVideoDeviceSessionKey key)
        {
            var result = ActiveSessions.Contains(key);
            Trace.TraceInformation($"Device {key} is {(result ? "Active" : "not Active")}");
            return result;
        }

        /// <summary>
        /// The checks run from broadest to narrowest: protection, HIPS, this device's control
        /// switch, then the subclass's per-device mode. The first one that is off stops the check
        /// and logs why.
        /// </summary>
        public bool CanShowNotifications()
        {
            if (_protectionSettings.Enabled == false)
            {
                Trace.TraceInformation("Ignore device notification: Protection is disabled");
                return false;
            }

            if (_hipsSettings.Enabled == false)
            {
                Trace.TraceInformation("Ignore device notification: HIPS is disabled");
                return false;
            }

            if (ControlSettings.Enabled == false)
            {
                Trace.TraceInformation("Ignore device notification: device control is disabled in settings");
                return false;
            }

            if (IsTurnOnDeviceNotification == false)
            {
                Trace.TraceInformation("Ignore device notification: device's notifications is off");
                return false;
            }

            return true;
        }

        public void CloseNotification()
        {
            Executers.InUiAsync(() =>
            {
                // ToArray takes a snapshot first, so the loop does not enumerate the live
                // container while windows are being closed.
                var windows = NotificationsContainer.Windows.Values.ToArray();
                windows.ForEach(w => w.Close());
            });
        }

        protected abstract void ShowWindow(AudioVideoDeviceNotificationData notification);

        protected ViewNavigator ViewNavigator { get; }

        protected AudioVideoDeviceControlSettings ControlSettings { get; }

        protected AudioVideoDeviceNotificationsContainer NotificationsContainer { get; }

        protected AudioVideoDeviceSessionsCollection ActiveSessions { get; } = new AudioVideoDeviceSessionsCollection();

        protected ComponentTracer Trace { get; }

        protected abstract bool IsTurnOnDeviceNotification { get; }

        /// <summary>
        /// When the gates fail, the session is not recorded at all. A later OnEndAccess for it then
        /// finds no key and logs a warning.
        /// </summary>
        public bool OnBeginAccess(AccessNotifyEvent deviceEvent, IAccessControl deviceController)
        {
            if (CanShowNotifications() == false) return false;

            Trace.TraceInformation($"Device session({GetDescription(deviceEvent)}) started");
            // The session is recorded before the device-type filter. Events for other device
            // types, if the subscription delivers them, still land in ActiveSessions, which
            // MicrophoneUsageService relies on to detect webcam sessions.
            ActiveSessions.AddSession(new AudioVideoDeviceSessionKey(deviceEvent), deviceEvent.SessionId);
            if (IsExpectedEvent(deviceEvent) == false)
            {
                Trace.TraceInformation($"Event ({GetDescription(deviceEvent)}) is not expected");
                return false;
            }

            var notification = new AudioVideoDeviceNotificationData
            {
                Data = deviceEvent,
                Controller = deviceController
            };
            // Display is queued to the UI thread. True means a notification was scheduled, not
            // that a window appeared.
            Executers.InUiAsync(() => ShowNotification(notification));
            return true;
        }

        /// <summary>
        /// Always returns true. DeviceReleased fires only when RemoveSession reports that the key's
        /// last session is gone. For sessions 5 and 9 on one key, only the second end event raises
        /// it.
        /// </summary>
        public bool OnEndAccess(AccessNotifyEvent deviceEvent)
        {
            Trace.TraceInformation($"Device session({GetDescription(deviceEvent)}) released");
            if (ActiveSessions.RemoveSession(new AudioVideoDeviceSessionKey(deviceEvent), deviceEvent.SessionId))
            {
                Trace.TraceInformation($"Removed session {deviceEvent.SessionId}");
                DeviceReleased(deviceEvent);
            }
                
            return true;
        }

        /// <summary>
        /// Default filter: the event's stream type, mapped through ToDeviceType, must equal the
        /// device this instance was built for.
        /// </summary>
        protected virtual bool IsExpectedEvent(AccessNotifyEvent deviceEvent) => deviceEvent.StreamType.ToDeviceType() == _device;

        private void ShowNotification(AudioVideoDeviceNotificationData notification)
        {
            var key = new AudioVideoDeviceSessionKey(notification.Data);
            // At most one window is kept per session key. A second begin event for the same
            // process and device while its window is open only logs a warning.
            if (NotificationsContainer.Windows.ContainsKey(key))
            {
                Trace.TraceWarning($"Duplicate device notification: {GetDescription(notification.Data)}");
                return;
            }

            var deviceName = notification.Data.DeviceName;
            Trace.TraceInformation(
              $"Device {deviceName}({notification.Data.SessionId}) used by {notification.Data.Name}. Screen={_desktop.GetScreenState()}");
            // With the screen off or locked the notification is dropped, not deferred. Every other
            // state, including any value not listed, shows the window.
            switch (_desktop.GetScreenState())
            {
                case ScreenState.Off:
                case ScreenState.Locked:
                    return;
                default:
                    ShowWindow(notification);
                    break;
            }
        }

        private static string TraceEnabled(bool isEnabled) => isEnabled ? "enabled" : "disabled";

        private string GetDescription(AccessNotifyEvent accessNotifyEvent) =>
          $"upid={accessNotifyEvent.UniqueProcessId}, sessionId={accessNotifyEvent.SessionId}, deviceName='{accessNotifyEvent.DeviceName}', deviceType='{accessNotifyEvent.StreamType.ToDeviceType()}'";


        private readonly IScreenStateDetector _desktop;
        private readonly AudioVideoDevice _device;
        private readonly IEnableable _hipsSettings;
        private readonly IEnableable _protectionSettings;
    }
}
