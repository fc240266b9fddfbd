/*
 * Binds the shared service-manager settings base to the SwUpdEkaSettings5 structure and the
 * SystemWatcher service, and adds no behaviour of its own. Loading, saving and saved notification
 * all come from EkaServiceManagerSettingsBase.
 */
using JetBrains.Annotations;

using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.NativeInterop.Eka.AppCore.Facade;
using NorveVia.Platform.NativeInterop.Eka.Sw;

using System;

namespace NorveVia.UI.Platform.Services.Settings
{
    public sealed class SystemWatcherServiceSettings : EkaServiceManagerSettingsBase<SwUpdEkaSettings5>
    {
        /// <summary>
        /// Every argument goes to the base unchanged. ServiceName.SystemWatcher fixes which
        /// service's settings are read and written.
        /// </summary>
        public SystemWatcherServiceSettings(
            SettingsKind settingsKind,
            [NotNull] ISettingsManagerStatisticsService statistics,
            [NotNull] IServiceManager serviceManager,
            [NotNull] IServiceSettingsEventsSubscription serviceSettingsEventsSubscription,
            [NotNull] Lazy<ISettingsSavedNotifier> settingsSavedNotifier)
            : base(settingsKind, statistics, serviceManager, serviceSettingsEventsSubscription, settingsSavedNotifier, ServiceName.SystemWatcher)
        {
        }
    }
}
