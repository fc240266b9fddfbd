/*
 * Holds the Gui profile's on-demand task settings as the native UiSettings structure. All
 * behaviour comes from OnDemandTaskSettingsBase; this class only fixes the profile and the
 * structure type. It also passes on the Prague structure converter, which the monitoring-task
 * classes here do not take.
 */
using NorveVia.Kis.UI.Services.Notification;

using NorveVia.Platform.NativeInterop;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.Platform.NativeInterop.Eka.AppCore.TaskManager.V2;
using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.Platform.NativeInterop.Eka.UiSettings;
using NorveVia.UI.Platform.Services.Settings;
using NorveVia.UI.Platform.Services.Settings.TaskManager2;
using NorveVia.UI.Platform.Services.Settings.TaskManager2.Modifiers;
using System;
using ITaskManager = NorveVia.Platform.NativeInterop.Eka.AppCore.TaskManager.V2.ITaskManager;


namespace NorveVia.Kis.UI.Services.Settings {
    public sealed class UiStorageSettings : OnDemandTaskSettingsBase<UiSettings> {
        /// <summary>
        /// The base gets the profile only as the string from NativeNameToString, so the profile
        /// enum value must have a native name.
        /// </summary>
        public UiStorageSettings(
            SettingsKind settingsKind,
            ISettingsManagerStatisticsService statistics,
            ITaskManager taskManager,
            ITaskConfigurationEventsSubscription configurationEventsSubscription,
            IPragueStructureConverter pragueStructureConverter,
            TaskModifiersHolder taskSettingModifiersHolder,
            Lazy<ISettingsSavedNotifier> settingsSavedNotifier)
            : base(settingsKind, statistics, taskManager, configurationEventsSubscription, ProfileName.Gui.NativeNameToString(), pragueStructureConverter, taskSettingModifiersHolder, settingsSavedNotifier)
        {
        }
    }
}
