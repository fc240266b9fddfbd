/*
 * Binds monitoring-task settings to the CookieNoticeProcessingTask profile, typed by the Settings
 * structure from the CookieNoticeSelector namespace, aliased here as CookieNoticeSettings; the
 * class declares nothing beyond its constructor.
 */
using System;
using NorveVia.Platform.NativeInterop;
using NorveVia.Platform.NativeInterop.Eka.AppCore.TaskManager.V2;
using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.UI.Platform.Services.Settings;
using NorveVia.UI.Platform.Services.Settings.TaskManager2;
using NorveVia.UI.Platform.Services.Settings.TaskManager2.Modifiers;
using ITaskManager = NorveVia.Platform.NativeInterop.Eka.AppCore.TaskManager.V2.ITaskManager;
using CookieNoticeSettings = NorveVia.Platform.NativeInterop.Eka.BrowserIntegration.CookieNoticeSelector.Settings;

namespace NorveVia.Kis.UI.Services.Settings
{
    public sealed class CookieNoticeSelectorSettings : MonitoringTaskSettingsBase<CookieNoticeSettings>
    {
        /// <summary>
        /// Unlike most sibling classes, the generic argument is a feature-specific structure rather
        /// than TaskSettings, so the base works with that type; the profile name is the only value
        /// chosen here.
        /// </summary>
        public CookieNoticeSelectorSettings(SettingsKind settingsKind, ISettingsManagerStatisticsService statistics, ITaskManager taskManager, ITaskConfigurationEventsSubscription configurationEventsSubscription, TaskModifiersHolder taskSettingModifiersHolder, Lazy<ISettingsSavedNotifier> settingsSavedNotifier)
            : base(settingsKind,
                   statistics,
                   taskManager,
                   configurationEventsSubscription,
                   ProfileNameConverter.NativeNameToString(ProfileName.CookieNoticeProcessingTask),
                   taskSettingModifiersHolder,
                   settingsSavedNotifier)
        {

        }
    }
}
