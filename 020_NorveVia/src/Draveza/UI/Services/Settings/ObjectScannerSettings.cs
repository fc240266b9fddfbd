/*
 * Binds the antimalware ObjectScannerSettings type to the service manager by passing the object
 * scanner service name to the generic base. It adds no members, so all of its behaviour comes from
 * EkaServiceManagerSettingsBase.
 */
using System;
using NorveVia.Platform.NativeInterop.Eka.AppCore.Facade;
using NorveVia.Platform.NativeInterop.Eka.Antimalware;
using NorveVia.UI.Platform.Services.Settings;

namespace NorveVia.Kis.UI.Services.Settings;

public class ObjectScannerSettings : EkaServiceManagerSettingsBase<Platform.NativeInterop.Eka.Antimalware.ObjectScannerSettings>
{
  public ObjectScannerSettings(
    SettingsKind settingsKind,
    ISettingsManagerStatisticsService statistics,
    IServiceManager serviceManager,
    IServiceSettingsEventsSubscription serviceSettingsEventsSubscription,
    Lazy<ISettingsSavedNotifier> settingsSavedNotifier)
    : base(settingsKind, statistics, serviceManager, serviceSettingsEventsSubscription, settingsSavedNotifier, Platform.NativeInterop.Eka.ServiceName.EkaObjectScannerService) { }
}
