/*
 * Binds monitoring-task settings to the UserAccountsCheckBankCardTask profile, using the generic
 * TaskSettings structure and adding no behaviour of its own beyond choosing that profile.
 */
using NorveVia.Platform.NativeInterop;
using NorveVia.Platform.NativeInterop.Eka.AppCore.TaskManager.V2;
using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.Platform.NativeInterop.Eka.Bl.AiTaskBase;
using NorveVia.UI.Platform.Services.Settings;
using NorveVia.UI.Platform.Services.Settings.TaskManager2;
using NorveVia.UI.Platform.Services.Settings.TaskManager2.Modifiers;
using System;
using ITaskManager = NorveVia.Platform.NativeInterop.Eka.AppCore.TaskManager.V2.ITaskManager;

namespace NorveVia.Kis.UI.Services.Settings
{
    public sealed class CompromisedBankCardSettings : MonitoringTaskSettingsBase<TaskSettings>
    {
        /// <summary>
        /// All dependencies are forwarded unchanged; the only value decided here is the profile
        /// name, converted from the native ProfileName value to the string form the base
        /// constructor takes.
        /// </summary>
        public CompromisedBankCardSettings(SettingsKind settingsKind, ISettingsManagerStatisticsService statistics, ITaskManager taskManager, ITaskConfigurationEventsSubscription configurationEventsSubscription, TaskModifiersHolder taskSettingModifiersHolder, Lazy<ISettingsSavedNotifier> settingsSavedNotifier)
            : base(settingsKind,
                   statistics,
                   taskManager,
                   configurationEventsSubscription,
                   ProfileNameConverter.NativeNameToString(ProfileName.UserAccountsCheckBankCardTask),
                   taskSettingModifiersHolder,
                   settingsSavedNotifier)
        {
        }
    }
}
