/*
 * Binds StatisticWrapperBase to ProgressStatistics with nothing added, exposing raw current and
 * total counts through CurrentValue.
 */
using NorveVia.Platform.NativeInterop.Eka.AppCore.TaskManager.Task;
using NorveVia.UI.Platform.Services.Tasks.Common;

namespace NorveVia.UI.Platform.Services.Tasks.Statistics
{
    public sealed class ProgressStatisticWrapper : StatisticWrapperBase<ProgressStatistics>
    {
        public ProgressStatisticWrapper(TaskManagerTaskBase taskManager, string profileName) : base(taskManager, profileName)
        {
        }
    }
}
