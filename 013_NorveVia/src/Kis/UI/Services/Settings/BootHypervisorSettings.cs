namespace NorveVia.Kis.UI.Services.Settings
{
    using System;
    using Platform.NativeInterop;
    using Platform.NativeInterop.Eka.AppCore.TaskManager.V2;
    using Platform.NativeInterop.Eka.Bl;
    using Platform.NativeInterop.Eka.SystemInterceptors.HvmMonitorTask;
    using NorveVia.UI.Platform.Services.Settings;
    using NorveVia.UI.Platform.Services.Settings.TaskManager2;
    using NorveVia.UI.Platform.Services.Settings.TaskManager2.Modifiers;
    using ITaskManager = NorveVia.Platform.NativeInterop.Eka.AppCore.TaskManager.V2.ITaskManager;

    /// <summary>
    /// Данные по настройкам - Hypervisor.
    /// </summary>
    public sealed class BootHypervisorSettings
        : MonitoringTaskSettingsBase<Settings>
    {
        /// <summary>
        /// Создает экземпляр класса <see cref="BootHypervisorSettings"/>
        /// </summary>
        /// <param name="settingsKind">Тип настроек</param>
        /// <param name="statistics">Сервис времени выполнения команд обработки настроек</param>
        /// <param name="taskManager">Менеджер задач.</param>
        /// <param name="configurationEventsSubscription">Подписка на события обновления настроек задачи.</param>
        /// <param name="taskSettingModifiersHolder">Список фильтров преобразований настроек</param>
        /// <param name="settingsSavedNotifier">Уведомитель об окончании сохранения/применения настроек.</param>
        public BootHypervisorSettings(
            SettingsKind settingsKind,
            ISettingsManagerStatisticsService statistics,
            ITaskManager taskManager,
            ITaskConfigurationEventsSubscription configurationEventsSubscription,
            TaskModifiersHolder taskSettingModifiersHolder,
            Lazy<ISettingsSavedNotifier> settingsSavedNotifier)
            : base(
                settingsKind,
                statistics,
                taskManager,
                configurationEventsSubscription,
                ProfileNameConverter.NativeNameToString(ProfileName.HvmMonitor),
                taskSettingModifiersHolder,
                settingsSavedNotifier)
        {
        }
    }
}
