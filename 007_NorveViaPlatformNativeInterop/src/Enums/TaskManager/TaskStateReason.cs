namespace NorveVia.Platform.NativeInterop.Enums.TaskManager;

public enum TaskStateReason
{
    /// <summary>
    /// Values are explicit: NeverRun is 1 even though it comes after Completed.
    /// </summary>
    Request = 0,
    Completed = 2,
    NeverRun = 1,
    Failed = 3
}
