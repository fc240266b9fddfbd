namespace NorveVia.Platform.NativeInterop.Enums.Schedule;

/// <summary>
/// StationFlags = 0x1ff covers bits 0 to 8. That includes StationLocked, StationPower and
/// QueueIfOtherOdsTaskRunning (0x100).
/// </summary>
public enum ScheduleFlags : uint
{
    StationLocked = 0x1,
    StationPower = 0x2,
    QueueIfOtherOdsTaskRunning = 0x100,
    StationFlags = 0x1ff,

    // The native KL_TASK_BREAK flag PragueTaskSchedule uses has no number in the code, so it takes the
    // next bit past StationFlags.
    KL_TASK_BREAK = 0x200,
}
