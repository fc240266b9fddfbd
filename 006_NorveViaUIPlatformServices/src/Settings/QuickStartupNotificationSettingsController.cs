/*
 * Binds QuickStartupNotificationSettings to the QuickStartupNotificationLogic service through
 * EkaServiceManagerSettingsBase, which supplies all loading, saving and notification behavior.
 */
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.NativeInterop.Eka.AppCore.Facade;
using NorveVia.Platform.NativeInterop.Eka.PerformanceTools;
using System;

namespace NorveVia.UI.Platform.Services.Settings;

public sealed class QuickStartupNotificationSettingsController : EkaServiceManagerSettingsBase<QuickStartupNotificationSettings>
{
    /// <summary>
    /// Every argument is forwarded as is; only the service name is fixed here.
    /// </summary>
    public QuickStartupNotificationSettingsController( SettingsKind settingsKind, ISettingsManagerStatisticsService statistics, IServiceManager serviceManager, IServiceSettingsEventsSubscription serviceSettingsEventsSubscription, Lazy<ISettingsSavedNotifier> settingsSavedNotifier ) : base( settingsKind, statistics, serviceManager, serviceSettingsEventsSubscription, settingsSavedNotifier, ServiceName.QuickStartupNotificationLogic )
    {
    }
}
