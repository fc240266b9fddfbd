/*
 * Links the VpnClientAdaptiveSettings structure to the service-manager settings base under
 * ServiceName.VpnAdaptiveLogic, so it is read, applied and saved like any other service's
 * settings. Nothing is added beyond choosing the service and the structure type.
 */
using NorveVia.Platform.NativeInterop;
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.NativeInterop.Eka.AppCore.Facade;
using NorveVia.Platform.NativeInterop.Eka.Ksde.V2;
using NorveVia.UI.Platform.Services.Settings;
using System;


namespace NorveVia.Kis.UI.Services.Settings {
    public sealed class VpnClientAdaptiveSettingsManager : EkaServiceManagerSettingsBase<VpnClientAdaptiveSettings> {
        public VpnClientAdaptiveSettingsManager(
            SettingsKind settingsKind,
            ISettingsManagerStatisticsService statistics,
            IServiceManager serviceManager,
            IServiceSettingsEventsSubscription serviceSettingsEventsSubscription,
            Lazy<ISettingsSavedNotifier> settingsSavedNotifier)
            : base(settingsKind, statistics, serviceManager, serviceSettingsEventsSubscription, settingsSavedNotifier, ServiceName.VpnAdaptiveLogic)
        {
        }
    }
}
