/*
 * Binds monitoring-task settings to the PatchManagementProfile profile, typed by the general
 * EkaStruct rather than a feature-specific structure. PatchManagementSettings receives an instance
 * of this class and uses it as the source of its Enabled state and as part of its change tracking.
 */
using System;
using NorveVia.Platform.NativeInterop;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.Platform.NativeInterop.Eka.AppCore.TaskManager.V2;
using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.UI.Platform.Services.Settings;
using NorveVia.UI.Platform.Services.Settings.TaskManager2;
using NorveVia.UI.Platform.Services.Settings.TaskManager2.Modifiers;
using ITaskManager = NorveVia.Platform.NativeInterop.Eka.AppCore.TaskManager.V2.ITaskManager;

namespace NorveVia.Kis.UI.Services.Settings
{
    public sealed class PatchManagementProfileSettings : MonitoringTaskSettingsBase<EkaStruct>
    {
        /// <summary>
        /// Adds nothing beyond choosing the profile name; all other dependencies go to the base
        /// unchanged.
        /// </summary>
        public PatchManagementProfileSettings(SettingsKind settingsKind, ISettingsManagerStatisticsService statistics, ITaskManager taskManager, ITaskConfigurationEventsSubscription configurationEventsSubscription, TaskModifiersHolder taskSettingModifiersHolder, Lazy<ISettingsSavedNotifier> settingsSavedNotifier) 
            : base(settingsKind,
                   statistics,
                   taskManager,
                   configurationEventsSubscription,
                   ProfileNameConverter.NativeNameToString(ProfileName.PatchManagementProfile),
                   taskSettingModifiersHolder,
                   settingsSavedNotifier)
        {
        }
    }
}
