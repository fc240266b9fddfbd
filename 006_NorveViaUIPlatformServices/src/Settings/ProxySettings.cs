/*
 * Binds the Eka ProxySettings struct to the proxy settings service; loading, saving and change
 * notifications come from EkaServiceManagerSettingsBase.
 */
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.NativeInterop.Eka.AppCore.Facade;
using System;

namespace NorveVia.UI.Platform.Services.Settings;

/// <summary>
/// The struct shares this class's name, so it is fully qualified in the base type.
/// </summary>
public class ProxySettings : EkaServiceManagerSettingsBase<NorveVia.Platform.NativeInterop.Eka.Bl.ProxySettings>
{
    public ProxySettings( SettingsKind settingsKind, ISettingsManagerStatisticsService statistics, IServiceManager serviceManager, IServiceSettingsEventsSubscription serviceSettingsEventsSubscription, Lazy<ISettingsSavedNotifier> settingsSavedNotifier ) : base( settingsKind, statistics, serviceManager, serviceSettingsEventsSubscription, settingsSavedNotifier, ServiceName.ProxySettingsService )
    {
    }
}
