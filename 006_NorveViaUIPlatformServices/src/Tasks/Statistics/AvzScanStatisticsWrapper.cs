using NorveVia.Platform.NativeInterop.Eka.AppCore.TaskManager.Task;
using NorveVia.Platform.NativeInterop.Eka.AvzFacade;
using NorveVia.UI.Platform.Services.Tasks.Common;

namespace NorveVia.UI.Platform.Services.Tasks.Statistics
{
    /// <summary>
    /// Polls the AVZ scan statistic and turns it into a whole percentage.
    /// </summary>
    public sealed class AvzScanStatisticsWrapper : StatisticWrapperBase<AvzScanStatistics>, IAvzScanStatisticsWrapper
    {
        public AvzScanStatisticsWrapper(TaskManagerTaskBase taskManager, string profileName) : base(taskManager, profileName)
        {
        }

        public int Progress
        {
            get
            {
                // The cached AvzScanStatistics is read as ProgressStatistics.
                ProgressStatistics progress = CurrentValue;
                // A zero total gives 0 instead of dividing by zero. For example, Current 37 of
                // Total 200 gives 3700 / 200, which truncates to 18.
                return (int)(progress.Total == 0 ? 0 : progress.Current * 100 / progress.Total);
            }
        }
    }
}
