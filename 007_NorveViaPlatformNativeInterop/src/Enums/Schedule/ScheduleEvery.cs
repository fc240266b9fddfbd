namespace NorveVia.Platform.NativeInterop.Enums.Schedule;

/// <summary>
/// Implicit values from 0 to 2.
/// </summary>
public enum ScheduleEvery : uint
{
    EveryDays,
    EveryWeekday,
    EveryHoliday,

    // The native SCH_EVERY_* names that PragueTaskSchedule uses.
    SCH_EVERY_DAY = EveryDays,
    SCH_EVERY_WORKDAY = EveryWeekday,
    SCH_EVERY_WEEKEND = EveryHoliday
}
