/*
 * Binds monitoring-task settings to the KdoUploaderTask profile using the UploaderTaskSettings
 * structure; the class has no state or overrides of its own.
 */
using NorveVia.Platform.NativeInterop;
using NorveVia.Platform.NativeInterop.Eka.AppCore.TaskManager.V2;
using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.Platform.NativeInterop.Eka.Bl.KdoUpdater;
using NorveVia.UI.Platform.Services.Settings;
using NorveVia.UI.Platform.Services.Settings.TaskManager2;
using NorveVia.UI.Platform.Services.Settings.TaskManager2.Modifiers;
using System;
using ITaskManager = NorveVia.Platform.NativeInterop.Eka.AppCore.TaskManager.V2.ITaskManager;

namespace NorveVia.Kis.UI.Services.Settings
{
    public sealed class KdoUploaderTaskSettings : MonitoringTaskSettingsBase<UploaderTaskSettings>
    {
        /// <summary>
        /// Every argument is forwarded to MonitoringTaskSettingsBase in the order it arrives, with
        /// the converted KdoUploaderTask profile name inserted after the configuration events
        /// subscription and before the modifiers holder.
        /// </summary>
        public KdoUploaderTaskSettings(SettingsKind settingsKind, ISettingsManagerStatisticsService statistics, ITaskManager taskManager, ITaskConfigurationEventsSubscription configurationEventsSubscription, TaskModifiersHolder taskSettingModifiersHolder, Lazy<ISettingsSavedNotifier> settingsSavedNotifier)
            : base(settingsKind,
                   statistics,
                   taskManager,
                   configurationEventsSubscription,
                   ProfileNameConverter.NativeNameToString(ProfileName.KdoUploaderTask),
                   taskSettingModifiersHolder,
                   settingsSavedNotifier)
        {
        }
    }
}
