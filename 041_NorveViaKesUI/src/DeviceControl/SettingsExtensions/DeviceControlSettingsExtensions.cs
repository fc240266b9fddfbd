/*
 * Helpers for the device control Settings model that create new schedules and allowed-operation
 * entries and look up access rules and schedules. A new schedule's id is one more than the highest
 * existing id. The default schedule is found by its empty name. Lookups check their result with
 * Guard.Assert, and the failure message lists the available schedules through
 * DeviceControlTraceExtensions.
 */
namespace NorveVia.Kes.UI.DeviceControl.SettingsExtensions
{
    using System.Linq;
    using NorveVia.UI.Framework.Extensions.Collections;
    using NorveVia.UI.Framework.Guards;
    using Kis.UI.ParentalControl.UserControls.WeekScheduleControl;
    using Platform.NativeInterop.Eka.KscSettingsCompatibility.DeviceControl;
    using Platform.UI.Settings.Common.Extensions;
    using NorveVia.UI.Common.Eka;

    public static class DeviceControlSettingsExtensions
    {
        /// <summary>
        /// The new entry is bound to the default schedule, so the assertion in GetDefaultSchedule
        /// fires when the settings have no unnamed schedule.
        /// </summary>
        public static AllowedOperations CreateDefaultAllowedOperations(this Settings settings)
        {
            Guard.ArgumentIsNotNull(settings, nameof(settings));

            return CreateNewAllowedOperations(GetDefaultSchedule(settings));
        }

        /// <summary>
        /// The new entry is enabled and allows connect, disconnect and delete, while read, write
        /// and ADB access start off.
        /// </summary>
        public static AllowedOperations CreateNewAllowedOperations(this Schedule schedule)
        {
            Guard.ArgumentIsNotNull(schedule, nameof(schedule));

            return new AllowedOperations
            {
                ScheduleId = schedule.Id,
                Enabled = true,
                AllowRead = false,
                AllowWrite = false,
                AllowAdbAccess = false,
                AllowConnect = true,
                AllowDisconnect = true,
                AllowDelete = true
            };
        }

        public static Schedule CreateNewSchedule(this Settings settings)
        {
            Guard.ArgumentIsNotNull(settings, nameof(settings));

            // With existing ids 0, 3 and 5 the new id is 6. Max throws InvalidOperationException
            // when the schedule list is empty.
            var newSchedule = new Schedule
            {
                Id = settings.Schedules.Value.Max(s => s.Id) + 1,
                Enabled = true,
                Name = string.Empty
            };
            // The week data is appended as the byte form of a freshly constructed
            // WeekScheduleSettings.
            newSchedule.Data.AddRange(new WeekScheduleSettings().AsByteArray());
            return newSchedule;
        }

        public static Schedule CopySchedule(this Settings settings, Schedule schedule)
        {
            Guard.ArgumentIsNotNull(settings, nameof(settings));
            Guard.ArgumentIsNotNull(schedule, nameof(schedule));

            // The copy is deep, so editing it leaves the source schedule untouched. It gets a new
            // id computed as in CreateNewSchedule, and a schedule named "Night" becomes "Night
            // Copy".
            var copySchedule = schedule.DeepCopy();
            copySchedule.Id = settings.Schedules.Value.Max(s => s.Id) + 1;
            copySchedule.Name = schedule.Name + " Copy";
            return copySchedule;
        }

        public static DeviceAccessRule GetDeviceAccessRule(this Settings settings, DeviceType deviceType)
        {
            Guard.ArgumentIsNotNull(settings, nameof(settings));

            // Printers are looked up among the network printer access rules, and every other type
            // among DeviceAccessRules. A null anywhere along either chain gives null.
            var accessRule = deviceType == DeviceType.Printer
                ? settings.PrinterAdvancedSettings?.NetworkPrinterAccessRules?.Value?.FirstOrDefault(r => r.DeviceType == deviceType)
                : settings.DeviceAccessRules?.Value?.FirstOrDefault(r => r.DeviceType == deviceType);
            Guard.Assert(accessRule != null, $"Can't find device type {deviceType}");

            return accessRule;
        }

        public static Schedule GetSchedule(this Settings settings, uint scheduleId)
        {
            Guard.ArgumentIsNotNull(settings, nameof(settings));

            // Takes the first schedule whose id matches. A null list or no match leaves the result
            // null for the assertion below.
            var schedule = settings.Schedules?.Value?.FirstOrDefault(s => s.Id == scheduleId);
            Guard.Assert(schedule != null, $"Can't find schedule for {scheduleId} id. Available schedules: [{settings.GetAvailableShedulesDescription()}]");

            return schedule;
        }

        public static Schedule GetDefaultSchedule(this Settings settings)
        {
            Guard.ArgumentIsNotNull(settings, nameof(settings));

            // The first schedule whose name is null or empty counts as the default.
            var defaultSchedule = settings.Schedules?.Value?.FirstOrDefault(s => string.IsNullOrEmpty(s.Name));
            Guard.Assert(defaultSchedule != null, $"Can't find default schedule. Available schedules: [{settings.GetAvailableShedulesDescription()}]");

            return defaultSchedule;
        }
    }
}
