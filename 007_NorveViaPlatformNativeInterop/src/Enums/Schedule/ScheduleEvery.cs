namespace NorveVia.Platform.NativeInterop.Enums.Schedule;

/// <summary>
/// Implicit values from 0 to 2.
/// </summary>
public enum ScheduleEvery : uint
{
    EveryDays,
    EveryWeekday,
    EveryHoliday
}
