/*
 * Generic settings wrapper for any EkaStruct that has a parameterless constructor; the caller
 * names the service instead of a subclass fixing it.
 */
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.NativeInterop.Eka.AppCore.Facade;
using System;

namespace NorveVia.UI.Platform.Services.Settings;

public class ServiceSettings<TSettings> : EkaServiceManagerSettingsBase<TSettings> where TSettings : EkaStruct, new()
{
    /// <summary>
    /// serviceName picks which service the base class reads and writes TSettings through.
    /// </summary>
    public ServiceSettings( SettingsKind settingsKind, ISettingsManagerStatisticsService statistics, IServiceManager serviceManager, IServiceSettingsEventsSubscription serviceSettingsEventsSubscription, Lazy<ISettingsSavedNotifier> settingsSavedNotifier, ServiceName serviceName ) : base( settingsKind, statistics, serviceManager, serviceSettingsEventsSubscription, settingsSavedNotifier, serviceName )
    {
    }
}
