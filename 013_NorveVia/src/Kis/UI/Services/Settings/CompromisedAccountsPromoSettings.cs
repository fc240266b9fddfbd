/*
 * Settings object for the promo variant of the compromised accounts check task; it differs from
 * CompromisedAccountsFullSettings only in the isPromo flag it hands to the shared base.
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
    public sealed class CompromisedAccountsPromoSettings : CompromisedAccountsSettings
    {
        /// <summary>
        /// Passes true as isPromo, so the base binds to the UserAccountsCheckPromoTask profile,
        /// with all other dependencies forwarded unchanged.
        /// </summary>
        public CompromisedAccountsPromoSettings(SettingsKind settingsKind, ISettingsManagerStatisticsService statistics, ITaskManager taskManager, ITaskConfigurationEventsSubscription configurationEventsSubscription, TaskModifiersHolder taskSettingModifiersHolder, Lazy<ISettingsSavedNotifier> settingsSavedNotifier)
            : base(settingsKind, statistics, taskManager, configurationEventsSubscription, taskSettingModifiersHolder, settingsSavedNotifier, true)
        {
        }
    }
}
