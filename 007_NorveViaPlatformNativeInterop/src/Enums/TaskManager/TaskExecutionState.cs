namespace NorveVia.Platform.NativeInterop.Enums.TaskManager;

/// <summary>
/// NeverStarted aliases Stopped, so both equal 7, and converting 7 to a name may give either.
/// </summary>
public enum TaskExecutionState : uint
{
    Unknown = 0,
    Starting,
    Running,
    Pausing,
    Paused,
    Resuming,
    Stopping, 
    Stopped,
    NeverStarted = Stopped,
    // The updater task's states; no value is given anywhere: the next free values. Its finished state
    // is Stopped.
    Idle,
    StartedAutomatic,
    StartedManual,
    SuspendedByUser,
    SuspendedByTaskManager,
    Failed,
    Completed
}
