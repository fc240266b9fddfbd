/*
 * Abstract layer over TaskManagerSettingsBase that adds no members; derived settings classes
 * inherit all behaviour from the base.
 */
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.Platform.NativeInterop.Eka.AppCore.TaskManager.V2;
using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.UI.Core.Services;
using NorveVia.UI.Platform.Services.Settings.TaskManager2.Modifiers;

namespace NorveVia.UI.Platform.Services.Settings.TaskManager2
{
    /// <summary>
    /// TSettings is limited to EkaStruct types.
    /// </summary>
    public abstract class MonitoringTaskSettingsBase<TSettings> : TaskManagerSettingsBase<TSettings>
        where TSettings : EkaStruct
    {
        /// <summary>
        /// Protected, so only derived classes can construct it; every argument, including the
        /// lazily resolved saved notifier, goes unchanged and in the same order to the base
        /// constructor.
        /// </summary>
        protected MonitoringTaskSettingsBase(SettingsKind settingsKind,
            ISettingsManagerStatisticsService statistics,
            ITaskManager taskManager,
            ITaskConfigurationEventsSubscription configurationEventsSubscription,
            string profileName,
            TaskModifiersHolder taskSettingModifiersHolder,
            System.Lazy<ISettingsSavedNotifier> settingsSavedNotifier)
            : base(settingsKind, statistics, taskManager, configurationEventsSubscription, profileName,
                taskSettingModifiersHolder, settingsSavedNotifier)
        {
        }
    }
}
