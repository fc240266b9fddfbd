/*
 * Returns the array of total scan task types.
 */
using NorveVia.Platform.UI.Shell.TotalScan;

namespace NorveVia.Kis.UI.Services.TotalScan;

public interface ITotalScanTasksTypeCollectionProvider
{
    TotalScanTaskType[] GetTotalScanTasks();
}
