/*
 * Maps the settings-page ScheduleType onto ScheduleOptions that use the native schedule enums. The
 * manual and automatic choices become plain modes. Every timed choice becomes the AtTime mode
 * paired with a native schedule type, and all of those are built through ConstructScheduleSetting.
 */
using NorveVia.Kis.UI.Settings.ViewModel.Scanning;
using NorveVia.Platform.NativeInterop.Enums.Schedule;
using NorveVia.Platform.UI.Settings.ViewModel.Scanning.Schedule;
using NorveVia.UI.Framework.Exceptions;
using ScheduleType = NorveVia.Kis.UI.Settings.ViewModel.Scanning.ScheduleType;

namespace NorveVia.Platform.UI.Extensions
{
    public static class ScheduleTypeExtensions
    {
        public static ScheduleOptions ToOptions(this ScheduleType scheduleType)
        {
            // Any value outside the listed cases, such as an undefined integer cast to the enum,
            // throws UnexpectedValueException instead of falling back to a mode.
            switch (scheduleType)
            {
                // Manually and Automatically use the one-argument constructor and carry no native
                // schedule type.
                case ScheduleType.Manually:
                    return new ScheduleOptions(ScheduleMode.Manual);
                case ScheduleType.Automatically:
                    return new ScheduleOptions(ScheduleMode.Auto);
                case ScheduleType.ByMinute:
                    return ConstructScheduleSetting(NativeInterop.Enums.Schedule.ScheduleType.Minute);
                case ScheduleType.ByHour:
                    return ConstructScheduleSetting(NativeInterop.Enums.Schedule.ScheduleType.Hour);
                case ScheduleType.ByDay:
                    return ConstructScheduleSetting(NativeInterop.Enums.Schedule.ScheduleType.Day);
                case ScheduleType.Weekly:
                    return ConstructScheduleSetting(NativeInterop.Enums.Schedule.ScheduleType.Week);
                case ScheduleType.ByMonth:
                    return ConstructScheduleSetting(NativeInterop.Enums.Schedule.ScheduleType.Month);
                case ScheduleType.InTime:
                    return ConstructScheduleSetting(NativeInterop.Enums.Schedule.ScheduleType.Once);
                // The names differ between the two enums here: InTime maps to Once, and OnStartup
                // maps to OnLogon.
                case ScheduleType.OnStartup:
                    return ConstructScheduleSetting(NativeInterop.Enums.Schedule.ScheduleType.OnLogon);
                case ScheduleType.AfterUpdate:
                    return ConstructScheduleSetting(NativeInterop.Enums.Schedule.ScheduleType.AfterUpdate);
                default:
                    throw new UnexpectedValueException(scheduleType, null, nameof(scheduleType));
            }
        }

        /// <summary>
        /// Shared by every timed case. For example, ByHour yields options with mode AtTime and
        /// native type Hour.
        /// </summary>
        internal static ScheduleOptions ConstructScheduleSetting(NativeInterop.Enums.Schedule.ScheduleType scheduleType) => new ScheduleOptions(ScheduleMode.AtTime, scheduleType);
    }
}
