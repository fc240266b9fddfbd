/*
 * Links the threats disinfector service's native Settings structure to the service-manager
 * settings base, under ServiceName.ThreatsDisinfectorService. All reading, applying and saving
 * come from that base. Unlike the other service wrappers here, the class is not sealed.
 */
using NorveVia.Platform.NativeInterop;
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.NativeInterop.Eka.AppCore.Facade;
using NorveVia.Platform.NativeInterop.Eka.ThreatsDisinfect;
using NorveVia.UI.Platform.Services.Settings;
using System;


namespace NorveVia.Kis.UI.Services.Settings {
    public class ThreatsDisinfectorSettings : EkaServiceManagerSettingsBase<NorveVia.Platform.NativeInterop.Eka.ThreatsDisinfect.Settings> {
        public ThreatsDisinfectorSettings(
            SettingsKind settingsKind,
            ISettingsManagerStatisticsService statistics,
            IServiceManager serviceManager,
            IServiceSettingsEventsSubscription serviceSettingsEventsSubscription,
            Lazy<ISettingsSavedNotifier> settingsSavedNotifier)
            : base(settingsKind, statistics, serviceManager, serviceSettingsEventsSubscription, settingsSavedNotifier, ServiceName.ThreatsDisinfectorService)
        {
        }
    }
}
