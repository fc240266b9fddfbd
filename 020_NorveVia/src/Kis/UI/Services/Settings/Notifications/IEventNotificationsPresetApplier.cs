/*
 * Applies a preset type to an event notifications object; the caller also passes a default
 * notifications object and the current severity.
 */
using NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.ApplicationSettings;
using NorveVia.Platform.NativeInterop.Eka.ProductPlatform;

namespace NorveVia.Kis.UI.Services.Settings.Notifications
{
    public interface IEventNotificationsPresetApplier
    {
        void ApplyPreset(EventNotifications eventNotifications, EventNotifications defaultEventNotifications, PresetType presetType, NotificationSeverity currentSeverity);
    }
}
