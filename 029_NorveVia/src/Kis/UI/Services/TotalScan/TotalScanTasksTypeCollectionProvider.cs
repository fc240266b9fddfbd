/*
 * Supplies the fixed list of task types that make up a total scan, and the order in which they
 * appear.
 */
using NorveVia.Platform.UI.Shell.TotalScan;

namespace NorveVia.Kis.UI.Services.TotalScan
{
    public sealed class TotalScanTasksTypeCollectionProvider : ITotalScanTasksTypeCollectionProvider
    {
        /// <summary>
        /// TotalScanService builds and queues its tasks in this array's order, so among the
        /// available tasks DatabaseUpdater runs first and QuickScan last. Every call returns a new
        /// array, and each of the 11 types has a case in TotalScanTaskFactory.CreateTask.
        /// </summary>
        public TotalScanTaskType[] GetTotalScanTasks() => new[]
                                                              {
                                                                  TotalScanTaskType.DatabaseUpdater,
                                                                  TotalScanTaskType.WeakSettings,
                                                                  TotalScanTaskType.AppUpdater,
                                                                  TotalScanTaskType.UnUsedApp,
                                                                  TotalScanTaskType.CompromisedAccounts,
                                                                  TotalScanTaskType.CompromisedPhoneNumber,
                                                                  TotalScanTaskType.ScanHomeNetwork,
                                                                  TotalScanTaskType.SpeedUpComputer,
                                                                  TotalScanTaskType.DuplicateFiles,
                                                                  TotalScanTaskType.BigFiles,
                                                                  TotalScanTaskType.QuickScan
                                                              };
    }
}
