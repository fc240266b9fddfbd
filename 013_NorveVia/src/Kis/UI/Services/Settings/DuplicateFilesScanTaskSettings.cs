/*
 * Sets up the duplicate-file scan as an on-demand task: the class only chooses its profile and
 * settings structure, then passes its dependencies, including an IPragueStructureConverter, to
 * OnDemandTaskSettingsBase.
 */
using System;
using NorveVia.Platform.NativeInterop;
using NorveVia.Platform.NativeInterop.Eka.AppCore.TaskManager.V2;
using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.Platform.NativeInterop.Eka.PerformanceTools;
using NorveVia.UI.Platform.Services.Settings;
using NorveVia.UI.Platform.Services.Settings.TaskManager2;
using NorveVia.UI.Platform.Services.Settings.TaskManager2.Modifiers;
using ITaskManager = NorveVia.Platform.NativeInterop.Eka.AppCore.TaskManager.V2.ITaskManager;

namespace NorveVia.Kis.UI.Services.Settings
{
    /// <summary>
    /// Duplicate-file scan settings; the settings structure type is LargeFilesScanTaskSettings,
    /// while the profile is DuplicateFilesScanner.
    /// </summary>
    public sealed class DuplicateFilesScanTaskSettings : OnDemandTaskSettingsBase<LargeFilesScanTaskSettings>
    {
        /// <summary>
        /// Compared with the monitoring settings classes, this constructor takes an extra
        /// IPragueStructureConverter and passes it to the base between the profile name and the
        /// modifiers holder. The profile string comes from the native ProfileName value via
        /// ProfileNameConverter.NativeNameToString, and the converter itself is only forwarded
        /// here.
        /// </summary>
        public DuplicateFilesScanTaskSettings(SettingsKind settingsKind,
                                              ISettingsManagerStatisticsService statistics,
                                              ITaskManager taskManager,
                                              ITaskConfigurationEventsSubscription configurationEventsSubscription,
                                              IPragueStructureConverter pragueStructureConverter,
                                              TaskModifiersHolder taskSettingModifiersHolder,
                                              Lazy<ISettingsSavedNotifier> settingsSavedNotifier)
            : base(settingsKind,
                   statistics,
                   taskManager,
                   configurationEventsSubscription,
                   ProfileNameConverter.NativeNameToString(ProfileName.DuplicateFilesScanner),
                   pragueStructureConverter,
                   taskSettingModifiersHolder,
                   settingsSavedNotifier)
        {
        }
    }
}
