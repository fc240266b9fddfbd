namespace NorveVia.Platform.NativeInterop.Enums.Schedule;

/// <summary>
/// Manual = 0, Enabled = 1, Auto = 2.
/// </summary>
public enum ScheduleMode : uint
{
    Manual,
    Enabled,
    Auto,

    // The other spellings the callers use: the native SCH_MODE_* names (PragueTaskSchedule reads Mode 0
    // as manual and 2 as automatic), Disabled for a task that does not run on schedule, and an unknown
    // mode, which the code gives no number (next in order).
    SCH_MODE_MANUAL = Manual,
    SCH_MODE_NORMAL = Enabled,
    SCH_MODE_AUTO = Auto,
    Disabled = Manual,
    UnknownSheduleMode = 3
}
