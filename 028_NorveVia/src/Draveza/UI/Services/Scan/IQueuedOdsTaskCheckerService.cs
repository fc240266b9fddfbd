/*
 * Checks, by task name, whether a task is a queued Ods task.
 */
namespace NorveVia.Kis.UI.Services.Scan
{
    public interface IQueuedOdsTaskCheckerService
    {
        bool IsQueuedOdsTask(string taskName);
    }
}
