using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.NativeInterop.Eka.AppCore.Facade;
using NorveVia.Platform.NativeInterop.Eka.BrowserIntegration.ScriptInjector;
using NorveVia.UI.Platform.Services.Settings;
using System;

namespace NorveVia.Kis.UI.Services.Settings
{
    /// <summary>
    /// Класс, супер тупая заглушка для единообразия.
    /// Если в эту настройку захочется что то добавить - писать свой NorveVia.UI.Platform.Services.Settings.ISettings не нужно,
    /// Достаточно добавить необходимый менеджер.
    /// </summary>
    public class ScriptInjectorSettingsController : EkaServiceManagerSettingsBase<ScriptInjectorSettings>
    {
        /// <summary>
        /// Configures a service by ServiceName.ScriptInjector through the service manager,
        /// rather than a task profile like the other settings.
        /// </summary>
        public ScriptInjectorSettingsController(
            SettingsKind settingsKind,
            ISettingsManagerStatisticsService statistics,
            IServiceManager serviceManager,
            IServiceSettingsEventsSubscription serviceSettingsEventsSubscription,
            Lazy<ISettingsSavedNotifier> settingsSavedNotifier)
            : base(settingsKind,
                   statistics,
                   serviceManager,
                   serviceSettingsEventsSubscription,
                   settingsSavedNotifier,
                   ServiceName.ScriptInjector)
        {

        }
    }
}
