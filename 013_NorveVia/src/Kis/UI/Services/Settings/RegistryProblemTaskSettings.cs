/*
 * Declares no members besides its constructor; all behaviour comes from OnDemandTaskSettingsBase,
 * which receives the converted profile name along with an IPragueStructureConverter and the other
 * dependencies.
 */
using System;
using NorveVia.Platform.NativeInterop;
using NorveVia.Platform.NativeInterop.Eka.AppCore.TaskManager.V2;
using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.Platform.NativeInterop.Eka.PerformanceTools;
using NorveVia.Platform.NativeInterop.Eka.PerformanceTools.RegistryScan;
using NorveVia.UI.Platform.Services.Settings;
using NorveVia.UI.Platform.Services.Settings.TaskManager2;
using NorveVia.UI.Platform.Services.Settings.TaskManager2.Modifiers;
using ITaskManager = NorveVia.Platform.NativeInterop.Eka.AppCore.TaskManager.V2.ITaskManager;

namespace NorveVia.Kis.UI.Services.Settings
{
    /// <summary>
    /// Registry problem scan settings: an on-demand task on the RegistryScanner profile, using
    /// RegistryScanTaskSettings.
    /// </summary>
    public sealed class RegistryProblemTaskSettings : OnDemandTaskSettingsBase<RegistryScanTaskSettings>
    {
        /// <summary>
        /// The arguments reach the base in a fixed order: settings kind, statistics, task manager,
        /// configuration events subscription, the RegistryScanner profile string, the structure
        /// converter, the modifiers holder and the lazy saved notifier. The notifier stays wrapped
        /// in Lazy, and this constructor never reads its Value.
        /// </summary>
        public RegistryProblemTaskSettings(SettingsKind settingsKind,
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
                   ProfileNameConverter.NativeNameToString(ProfileName.RegistryScanner),
                   pragueStructureConverter,
                   taskSettingModifiersHolder,
                   settingsSavedNotifier)
        {
        }
    }
}
