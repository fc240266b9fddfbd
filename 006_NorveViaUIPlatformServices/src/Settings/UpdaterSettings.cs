/*
 * Provides on-demand task settings for the updater profile as KISUpdateSettings. It goes through
 * the version 2 task manager rather than a service manager. The base class does all the work, and
 * this class only picks the structure type and the profile.
 */
using JetBrains.Annotations;

using NorveVia.Platform.NativeInterop;
using NorveVia.Platform.NativeInterop.Eka.AppCore.TaskManager.V2;
using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.Platform.NativeInterop.Eka.Updater;
using NorveVia.UI.Platform.Services.Settings.TaskManager2;
using NorveVia.UI.Platform.Services.Settings.TaskManager2.Modifiers;

using System;


namespace NorveVia.UI.Platform.Services.Settings
{
    public sealed class UpdaterSettings : OnDemandTaskSettingsBase<KISUpdateSettings>
    {
        /// <summary>
        /// The task manager parameter is the fully qualified version 2 interface.
        /// ProfileName.Updater is converted to its string form here because the base takes the
        /// profile name as a string. The other arguments go to the base unchanged.
        /// </summary>
        public UpdaterSettings(
            SettingsKind settingsKind,
            [NotNull] ISettingsManagerStatisticsService statistics,
            [NotNull] NorveVia.Platform.NativeInterop.Eka.AppCore.TaskManager.V2.ITaskManager taskManager,
            [NotNull] ITaskConfigurationEventsSubscription configurationEventsSubscription,
            [NotNull] IPragueStructureConverter pragueStructureConverter,
            [NotNull] TaskModifiersHolder taskSettingModifiersHolder,
            Lazy<ISettingsSavedNotifier> settingsSavedNotifier)
            : base(
               settingsKind,
               statistics,
               taskManager,
               configurationEventsSubscription,
               ProfileNameConverter.NativeNameToString(ProfileName.Updater),
               pragueStructureConverter,
               taskSettingModifiersHolder,
               settingsSavedNotifier)
        {
        }
    }
}
