/*
 * Binds the shared service-manager settings behaviour to the disk space notification service. It
 * passes ServiceName.DiskSpaceNotificationLogic to the base class, which turns it into the name
 * used for every get, set, default and change-subscription call. The class adds no behaviour of
 * its own.
 */
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.NativeInterop.Eka.AppCore.Facade;
using NorveVia.Platform.NativeInterop.Eka.PerformanceTools;
using System;

namespace NorveVia.UI.Platform.Services.Settings
{
    public sealed class DiskSpaceNotificationSettingsController : EkaServiceManagerSettingsBase<DiskSpaceNotificationSettings>
    {
        public DiskSpaceNotificationSettingsController(
            SettingsKind settingsKind,
            ISettingsManagerStatisticsService statistics,
            IServiceManager serviceManager,
            IServiceSettingsEventsSubscription serviceSettingsEventsSubscription,
            Lazy<ISettingsSavedNotifier> settingsSavedNotifier)
            : base(settingsKind, statistics, serviceManager, serviceSettingsEventsSubscription, settingsSavedNotifier, ServiceName.DiskSpaceNotificationLogic)
        {
        }
    }
}
