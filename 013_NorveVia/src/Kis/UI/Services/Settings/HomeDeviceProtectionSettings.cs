/*
 * Binds monitoring-task settings to the LanThreatMonitoringTask profile, typed by
 * HomeNetworkMonitoringTaskSettings; unlike most neighbouring settings classes it is not sealed,
 * so other classes may derive from it.
 */
using NorveVia.Platform.NativeInterop;
using NorveVia.Platform.NativeInterop.Eka.AppCore.TaskManager.V2;
using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.Platform.NativeInterop.Eka.Bl.HomeDeviceProtection;
using NorveVia.UI.Platform.Services.Settings;
using NorveVia.UI.Platform.Services.Settings.TaskManager2;
using NorveVia.UI.Platform.Services.Settings.TaskManager2.Modifiers;
using System;
using ITaskManager = NorveVia.Platform.NativeInterop.Eka.AppCore.TaskManager.V2.ITaskManager;

namespace NorveVia.Kis.UI.Services.Settings
{
    public class HomeDeviceProtectionSettings : MonitoringTaskSettingsBase<HomeNetworkMonitoringTaskSettings>
    {
        /// <summary>
        /// Passes its dependencies through unchanged; the only decision made here is the profile
        /// name, which ProfileNameConverter.NativeNameToString converts from the native ProfileName
        /// value.
        /// </summary>
        public HomeDeviceProtectionSettings(SettingsKind settingsKind, ISettingsManagerStatisticsService statistics, ITaskManager taskManager, ITaskConfigurationEventsSubscription configurationEventsSubscription, TaskModifiersHolder taskSettingModifiersHolder, Lazy<ISettingsSavedNotifier> settingsSavedNotifier)
            : base(settingsKind,
                   statistics,
                   taskManager,
                   configurationEventsSubscription,
                   ProfileNameConverter.NativeNameToString(ProfileName.LanThreatMonitoringTask),
                   taskSettingModifiersHolder,
                   settingsSavedNotifier)
        {
        }
    }
}
