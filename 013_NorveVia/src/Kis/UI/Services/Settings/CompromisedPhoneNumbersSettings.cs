/*
 * Binds monitoring-task settings to the UserAccountsCheckPhoneTask profile with the generic
 * TaskSettings structure; like the bank card and account variants, it has no members beyond its
 * constructor.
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
    public sealed class CompromisedPhoneNumbersSettings : MonitoringTaskSettingsBase<TaskSettings>
    {
        /// <summary>
        /// Forwards every dependency to MonitoringTaskSettingsBase unchanged and supplies the phone
        /// check profile name, which ProfileNameConverter.NativeNameToString produces from the
        /// native ProfileName value.
        /// </summary>
        public CompromisedPhoneNumbersSettings(SettingsKind settingsKind, ISettingsManagerStatisticsService statistics, ITaskManager taskManager, ITaskConfigurationEventsSubscription configurationEventsSubscription, TaskModifiersHolder taskSettingModifiersHolder, Lazy<ISettingsSavedNotifier> settingsSavedNotifier)
            : base(settingsKind,
                   statistics,
                   taskManager,
                   configurationEventsSubscription,
                   ProfileNameConverter.NativeNameToString(ProfileName.UserAccountsCheckPhoneTask),
                   taskSettingModifiersHolder,
                   settingsSavedNotifier)
        {
        }
    }
}
