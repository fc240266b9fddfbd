namespace NorveVia.Platform.NativeInterop.Enums.TaskManager;

/// <summary>
/// Bit values without [Flags]; combine them with | when needed.
/// </summary>
public enum TaskScheduleFlags
{
    RaiseIfSkipped  = 1,
    RandomizePostponeTime = 2,
    Disabled = 4,
    DeleteAutomatically = 8
}
