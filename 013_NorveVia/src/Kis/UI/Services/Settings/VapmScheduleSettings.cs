/*
 * Settings for an on-demand task whose profile the caller chooses, kept as an untyped EkaStruct.
 * Bulk apply is on from construction. The schedule mode is translated both ways: a stored mode of
 * 0 reaches callers as 2, and a mode of 2 from callers is stored as 0.
 */
using NorveVia.Platform.NativeInterop;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.Platform.NativeInterop.Eka.AppCore.TaskManager.V2;
using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.Platform.NativeInterop.Structs;
using NorveVia.UI.Platform.Services.Settings;
using NorveVia.UI.Platform.Services.Settings.TaskManager2;
using NorveVia.UI.Platform.Services.Settings.TaskManager2.Modifiers;
using System;
using ITaskManager = NorveVia.Platform.NativeInterop.Eka.AppCore.TaskManager.V2.ITaskManager;


namespace NorveVia.Kis.UI.Services.Settings {
    public sealed class VapmScheduleSettings : OnDemandTaskSettingsBase<EkaStruct> {
        public VapmScheduleSettings(
            SettingsKind settingsKind,
            ISettingsManagerStatisticsService statistics,
            ITaskManager taskManager,
            ITaskConfigurationEventsSubscription configurationEventsSubscription,
            ProfileName profileName,
            IPragueStructureConverter pragueStructureConverter,
            TaskModifiersHolder taskSettingModifiersHolder,
            Lazy<ISettingsSavedNotifier> settingsSavedNotifier)
            : base(settingsKind, statistics, taskManager, configurationEventsSubscription, profileName.NativeNameToString(), pragueStructureConverter, taskSettingModifiersHolder, settingsSavedNotifier)
        {
            // Set after the base constructor has run, so the base starts out with its own default
            // for the flag.
            IsBulkApply = true;
        }

        public override TaskSchedule GetSchedule() {
            var schedule = base.GetSchedule();
            // Example: a stored Mode of 0 is returned as 2; every other mode passes through
            // unchanged.
            if (schedule.Mode == 0) {
                schedule.Mode = 2;
            }
            return schedule;
        }

        public override void Apply(TaskSchedule schedule) {
            // The reverse of GetSchedule, so a schedule read and applied unchanged keeps its
            // stored value. The one exception is a stored 2, which reads as 2 and is written back
            // as 0.
            if (schedule.Mode == 2) {
                schedule.Mode = 0;
            }
            base.Apply(schedule);
        }
    }
}
