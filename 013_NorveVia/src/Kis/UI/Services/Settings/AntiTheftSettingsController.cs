namespace NorveVia.Kis.UI.Services.Settings
{
    using System;
    using Platform.NativeInterop;
    using Platform.NativeInterop.Eka;
    using Platform.NativeInterop.Eka.AppCore.Facade;
    using Platform.NativeInterop.Eka.Bl;
    using NorveVia.UI.Platform.Services.Settings;

    /// <summary>
    /// Контроллер, управляющий настройками Анти-Вора.
    /// </summary>
    public sealed class AntiTheftSettingsController : EkaServiceManagerSettingsBase<AntiTheftSettings>
    {
        /// <summary>
        /// Создает экземпляр класса <see cref="AntiTheftSettingsController"/>
        /// </summary>
        public AntiTheftSettingsController(
            ISettingsManagerStatisticsService statistics, 
            IServiceManager serviceManager,
            IServiceSettingsEventsSubscription serviceSettingsEventsSubscription,
            Lazy<ISettingsSavedNotifier> settingsSavedNotifier)
            : base(SettingsKind.AntiTheftSettings, statistics, serviceManager, serviceSettingsEventsSubscription, settingsSavedNotifier, ServiceName.AntiTheftLogic)
        {
        }
    }
}
