/*
 * Turns the background hard-drive health scan on and off; its state is stored as the schedule mode
 * of the on-demand task profile HardDriveHealthScan. Each change reads the current schedule from
 * the base class, alters only its Mode and applies the whole schedule back, so the remaining
 * schedule fields keep their values.
 */
using NorveVia.UI.Platform.Services.Settings;
using NorveVia.UI.Platform.Services.Settings.TaskManager2;
using NorveVia.UI.Platform.Services.Settings.TaskManager2.Modifiers;
using System;
using NorveVia.Platform.NativeInterop;
using NorveVia.Platform.NativeInterop.Enums.Schedule;
using NorveVia.Platform.NativeInterop.Eka.AppCore.TaskManager.V2;
using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.Platform.NativeInterop.Eka.Bl.DriveHealthMonitor;
using NorveVia.Platform.NativeInterop.Structs;
using ITaskManager = NorveVia.Platform.NativeInterop.Eka.AppCore.TaskManager.V2.ITaskManager;

namespace NorveVia.Kis.UI.Services.Settings
{
    public sealed class HardDriveMonitorScanSettings : OnDemandTaskSettingsBase<DriveHealthMonitorScanTaskSettings>
    {
        public HardDriveMonitorScanSettings(
            SettingsKind settingsKind,
            ISettingsManagerStatisticsService statistics,
            ITaskManager taskManager,
            ITaskConfigurationEventsSubscription configurationEventsSubscription,
            IPragueStructureConverter pragueStructureConverter,
            TaskModifiersHolder taskSettingModifiersHolder,
            Lazy<ISettingsSavedNotifier> settingsSavedNotifier)
            : base(
                settingsKind,
                statistics,
                taskManager,
                configurationEventsSubscription,
                ProfileNameConverter.NativeNameToString(ProfileName.HardDriveHealthScan),
                pragueStructureConverter,
                taskSettingModifiersHolder,
                settingsSavedNotifier)
        {
        }

        public void DisableBackgroundScan()
        {
            SetScanMode(ScheduleMode.Disabled);
        }

        public void EnableBackgroundScan()
        {
            SetScanMode(ScheduleMode.Enabled);
        }

        /// <summary>
        /// True only when the stored Mode equals Enabled; Disabled, and any other stored value,
        /// reads as false.
        /// </summary>
        public bool IsBackgroundScanEnabled()
        {
            var schedule = GetSchedule();
            return schedule.Mode == (uint)ScheduleMode.Enabled;
        }

        /// <summary>
        /// Read, modify and write: the schedule is fetched afresh on each call so that fields other
        /// than Mode are preserved.
        /// </summary>
        private void SetScanMode(ScheduleMode mode)
        {
            var schedule = GetSchedule();
            // Mode is stored as uint, hence the cast from the enum.
            schedule.Mode = (uint)mode;
            Apply(schedule);
        }
    }
}
