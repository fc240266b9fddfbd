/*
 * Lists task lifecycle states as uint values, from TaskStarted (0) to TaskResumed (5).
 */
namespace NorveVia.Platform.NativeInterop.Eka.TaskStateEvents
{
    public enum TaskState : uint
    {
        TaskStarted,
        TaskStopped,
        TaskFailed,
        TaskCompleted,
        TaskPaused,
        TaskResumed
    }
}
