/*
 * Binds monitoring-task settings to the DoNotTrack profile with the generic TaskSettings
 * structure, and overrides Enabled so that assigning the value it already holds is ignored.
 */
using System;
using NorveVia.Platform.NativeInterop;
using NorveVia.Platform.NativeInterop.Eka.AppCore.TaskManager.V2;
using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.Platform.NativeInterop.Eka.TrafficProcessing.ProductFeatures.Dnt;
using NorveVia.UI.Platform.Services.Settings;
using NorveVia.UI.Platform.Services.Settings.TaskManager2;
using NorveVia.UI.Platform.Services.Settings.TaskManager2.Modifiers;
using ITaskManager = NorveVia.Platform.NativeInterop.Eka.AppCore.TaskManager.V2.ITaskManager;

namespace NorveVia.Kis.UI.Services.Settings
{
    public sealed class DoNotTrackSettings : MonitoringTaskSettingsBase<TaskSettings>
    {
        public DoNotTrackSettings(SettingsKind settingsKind, ISettingsManagerStatisticsService statistics, ITaskManager taskManager, ITaskConfigurationEventsSubscription configurationEventsSubscription, TaskModifiersHolder taskSettingModifiersHolder, Lazy<ISettingsSavedNotifier> settingsSavedNotifier)
            : base(settingsKind,
                   statistics,
                   taskManager,
                   configurationEventsSubscription,
                   ProfileNameConverter.NativeNameToString(ProfileName.DoNotTrack),
                   taskSettingModifiersHolder,
                   settingsSavedNotifier)
        {
        }


        /// <summary>
        /// Reads pass straight through to the base; only the setter adds logic.
        /// </summary>
        public override bool Enabled
        {
            get { return base.Enabled; }
            set
            {
                // Comparing with the current base value first means that setting true while it is
                // already true returns early and never reaches the base setter; only a real change
                // is forwarded.
                if (value == base.Enabled)
                {
                    return;
                }

                base.Enabled = value;
            }
        }
    }
}
