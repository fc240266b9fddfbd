/*
 * Shared abstract base for the two compromised accounts settings classes: it turns an isPromo flag
 * into a task profile name and forwards everything else to MonitoringTaskSettingsBase, with
 * TaskSettings as the settings structure.
 */
using System;
using NorveVia.Platform.NativeInterop;
using NorveVia.Platform.NativeInterop.Eka.AppCore.TaskManager.V2;
using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.Platform.NativeInterop.Eka.Bl.AiTaskBase;
using NorveVia.UI.Platform.Services.Settings;
using NorveVia.UI.Platform.Services.Settings.TaskManager2;
using NorveVia.UI.Platform.Services.Settings.TaskManager2.Modifiers;
using ITaskManager = NorveVia.Platform.NativeInterop.Eka.AppCore.TaskManager.V2.ITaskManager;

namespace NorveVia.Kis.UI.Services.Settings
{
    public abstract class CompromisedAccountsSettings : MonitoringTaskSettingsBase<TaskSettings>
    {
        /// <summary>
        /// The profile name is chosen inside the base call: isPromo true gives the string for
        /// UserAccountsCheckPromoTask, and false gives the one for UserAccountsCheckTask. Each is
        /// converted by ProfileNameConverter.NativeNameToString.
        /// </summary>
        protected CompromisedAccountsSettings(SettingsKind settingsKind, ISettingsManagerStatisticsService statistics, ITaskManager taskManager, ITaskConfigurationEventsSubscription configurationEventsSubscription, TaskModifiersHolder taskSettingModifiersHolder, Lazy<ISettingsSavedNotifier> settingsSavedNotifier, bool isPromo)
            : base(settingsKind,
                   statistics,
                   taskManager,
                   configurationEventsSubscription,
                   isPromo ? ProfileNameConverter.NativeNameToString(ProfileName.UserAccountsCheckPromoTask) : ProfileNameConverter.NativeNameToString(ProfileName.UserAccountsCheckTask),
                   taskSettingModifiersHolder,
                   settingsSavedNotifier)
        {
        }
    }
}
