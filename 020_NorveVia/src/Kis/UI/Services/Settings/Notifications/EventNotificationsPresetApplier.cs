using NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.ApplicationSettings;
using NorveVia.Platform.NativeInterop.Eka.ProductPlatform;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Kis.UI.Services.Settings.Notifications
{
    /// <summary>
    /// Applies a notification preset to one event's notification switches. A custom preset keeps
    /// what the user set; any other preset takes the event's switches from its default copy.
    /// </summary>
    /// <remarks>
    /// The severity is accepted as the interface gives it: no preset here is tied to a severity.
    /// </remarks>
    public class EventNotificationsPresetApplier : IEventNotificationsPresetApplier
    {
        public void ApplyPreset(EventNotifications eventNotifications, EventNotifications defaultEventNotifications, PresetType presetType, NotificationSeverity currentSeverity)
        {
            Guard.ArgumentIsNotNull(eventNotifications, nameof(eventNotifications));
            Guard.ArgumentIsNotNull(defaultEventNotifications, nameof(defaultEventNotifications));

            if (presetType == PresetType.CustomPreset)
            {
                return;
            }

            eventNotifications.SaveToLocalLog = defaultEventNotifications.SaveToLocalLog;
            eventNotifications.SaveToWindowsEventLog = defaultEventNotifications.SaveToWindowsEventLog;
            eventNotifications.ShowBalloon = defaultEventNotifications.ShowBalloon;
            eventNotifications.SendEmail = defaultEventNotifications.SendEmail;
            eventNotifications.Syslog = defaultEventNotifications.Syslog;
        }
    }
}
