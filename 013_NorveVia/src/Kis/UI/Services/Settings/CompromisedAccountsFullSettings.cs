/*
 * Settings object for the full, non-promo variant of the compromised accounts check task; it adds
 * nothing to CompromisedAccountsSettings and only fixes the isPromo flag.
 */
using NorveVia.Platform.NativeInterop;
using NorveVia.Platform.NativeInterop.Eka.AppCore.TaskManager.V2;
using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.UI.Platform.Services.Settings;
using NorveVia.UI.Platform.Services.Settings.TaskManager2.Modifiers;
using System;
using ITaskManager = NorveVia.Platform.NativeInterop.Eka.AppCore.TaskManager.V2.ITaskManager;

namespace NorveVia.Kis.UI.Services.Settings
{
    public sealed class CompromisedAccountsFullSettings : CompromisedAccountsSettings
    {
        /// <summary>
        /// Passes false as isPromo, so the base binds to the UserAccountsCheckTask profile rather
        /// than its promo counterpart.
        /// </summary>
        public CompromisedAccountsFullSettings(SettingsKind settingsKind, ISettingsManagerStatisticsService statistics, ITaskManager taskManager, ITaskConfigurationEventsSubscription configurationEventsSubscription, TaskModifiersHolder taskSettingModifiersHolder, Lazy<ISettingsSavedNotifier> settingsSavedNotifier)
            : base(settingsKind, statistics, taskManager, configurationEventsSubscription, taskSettingModifiersHolder, settingsSavedNotifier, false)
        {

        }
    }
}
