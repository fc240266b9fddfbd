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
    NeverStarted = Stopped
}
