/*
 * Task state transitions: zero means no change, and the others run from 0xF1 to 0xF4.
 */
namespace NorveVia.UI.Platform.Services.Reports
{
    public enum TaskStateChangeType
    {
        NotChanged = 0,

        TaskStarted = 0xF1,
        TaskStopped = 0xF2,
        TaskFailed = 0xF3,
        TaskCompleted = 0xF4,
    }
}
