/*
 * Binds the shared service-manager settings base to the UserNotificationSettings structure and the
 * UserNotificationLogic service. With no members of its own, it relies on
 * EkaServiceManagerSettingsBase for all settings handling.
 */
using JetBrains.Annotations;

using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.NativeInterop.Eka.AppCore.Facade;
using NorveVia.Platform.NativeInterop.Eka.PerformanceTools;
using NorveVia.UI.Platform.Services.Settings;

using System;

namespace NorveVia.UI.Platform.Services.Settings
{
    public sealed class UserNotificationSettingsController : EkaServiceManagerSettingsBase<UserNotificationSettings>
    {
        /// <summary>
        /// The service name passed on is UserNotificationLogic rather than a name matching the
        /// class. The remaining arguments go to the base unchanged.
        /// </summary>
        public UserNotificationSettingsController(
            SettingsKind settingsKind,
            [NotNull] ISettingsManagerStatisticsService statistics,
            [NotNull] IServiceManager serviceManager,
            [NotNull] IServiceSettingsEventsSubscription serviceSettingsEventsSubscription,
            [NotNull] Lazy<ISettingsSavedNotifier> settingsSavedNotifier)
            : base(settingsKind, statistics, serviceManager, serviceSettingsEventsSubscription, settingsSavedNotifier, ServiceName.UserNotificationLogic)
        {
        }
    }
}
