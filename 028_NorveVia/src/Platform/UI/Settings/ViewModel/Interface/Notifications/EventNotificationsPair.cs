/*
 * Pairs an event-notification setting with its default, as an immutable value type.
 */
using NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.ApplicationSettings;

namespace NorveVia.Platform.UI.Settings.ViewModel.Interface.Notifications;

public readonly record struct EventNotificationsPair(
    EventNotifications Notification,
    EventNotifications DefaultNotification);
