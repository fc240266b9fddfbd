/*
 * Binds ReportServiceSettings to the service manager under the Report service name. The
 * constructor only forwards its dependencies, and the sealed class adds nothing to
 * EkaServiceManagerSettingsBase.
 */
using System;
using NorveVia.Platform.NativeInterop.Eka.AppCore.Facade;
using NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting;
using NorveVia.UI.Platform.Services.Settings;

namespace NorveVia.Kis.UI.Services.Settings;

public sealed class ReportSettings : EkaServiceManagerSettingsBase<ReportServiceSettings>
{
  public ReportSettings(
    SettingsKind settingsKind,
    ISettingsManagerStatisticsService statistics,
    IServiceManager serviceManager,
    IServiceSettingsEventsSubscription serviceSettingsEventsSubscription,
    Lazy<ISettingsSavedNotifier> settingsSavedNotifier)
    : base(settingsKind, statistics, serviceManager, serviceSettingsEventsSubscription, settingsSavedNotifier, Platform.NativeInterop.Eka.ServiceName.Report) { }
}
