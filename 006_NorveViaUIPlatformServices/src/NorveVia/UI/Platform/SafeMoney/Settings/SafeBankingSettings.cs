/*
 * Exposes the SafeMoney task's per-user RootkitCheckerEnabled flag through the shared monitoring
 * task settings base. The base is created with the profile name converted from
 * ProfileName.SafeMoney. The per-user entry is keyed by the current user's SID, read once in the
 * constructor. Reads go through GetSettings, and writes go through Apply with a function that
 * edits the task settings and returns them.
 */
using System;
using NorveVia.Platform.NativeInterop;
using NorveVia.Platform.NativeInterop.Eka.AppCore.TaskManager.V2;
using ITaskManager = NorveVia.Platform.NativeInterop.Eka.AppCore.TaskManager.V2.ITaskManager;
using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.Platform.NativeInterop.Eka.SafeBanking;
using NorveVia.UI.Core.Services;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Platform.Services.Settings;
using NorveVia.UI.Platform.Services.Settings.TaskManager2;
using NorveVia.UI.Platform.Services.Settings.TaskManager2.Modifiers;

namespace NorveVia.UI.Platform.SafeMoney.Settings
{
    public sealed class SafeBankingSettings : MonitoringTaskSettingsBase<TaskSettings>
    {
        private readonly string _userId;

        public SafeBankingSettings(
            SettingsKind settingsKind,
            ISettingsManagerStatisticsService statistics,
            ITaskManager taskManager,
            ITaskConfigurationEventsSubscription configurationEventsSubscription,
            TaskModifiersHolder taskSettingModifiersHolder,
            Lazy<ISettingsSavedNotifier> settingsSavedNotifier,
            IIdentityProvider identityProvider) :
            base(settingsKind, statistics, taskManager, configurationEventsSubscription, ProfileNameConverter.NativeNameToString(ProfileName.SafeMoney), taskSettingModifiersHolder, settingsSavedNotifier)
        {
            // Read once and stored, so this instance keeps using the SID that was current when it
            // was built.
            _userId = Guard.EnsureArgumentIsNotNull(identityProvider).CurrentUserSid;
        }

        public bool RootkitCheckerEnabled
        {
            // Getter and setter look up the same per-user entry by _userId, so a read returns what
            // the setter stored for that user.
            get => GetSettings().GetOrCreateCurrentUserSettings(_userId).RootkitCheckerEnabled;
            // The lambda changes only this user's flag on the settings it receives and hands that
            // same instance back to Apply.
            set => Apply(taskSettings =>
            {
                taskSettings.GetOrCreateCurrentUserSettings(_userId).RootkitCheckerEnabled = value;
                return taskSettings;
            });
        }
    }
}
