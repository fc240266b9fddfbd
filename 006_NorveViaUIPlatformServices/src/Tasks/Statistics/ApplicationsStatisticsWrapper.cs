/*
 * Polls a native applications statistic for a task profile.
 */
using System.Collections.Generic;
using System.Linq;
using NorveVia.Platform.NativeInterop.Eka.Bl.RemoteControlDetection;
using NorveVia.UI.Platform.Services.Tasks.Common;

namespace NorveVia.UI.Platform.Services.Tasks.Statistics
{
    public sealed class ApplicationsStatisticsWrapper : StatisticWrapperBase<ApplicationsTaskStatistics>
    {
        public ApplicationsStatisticsWrapper(TaskManagerTaskBase taskManager, string profileName) : base(taskManager, profileName)
        {
        }

        /// <summary>
        /// Copies into a new list on each read, so a caller keeps a snapshot that later refreshes
        /// of CurrentValue do not alter.
        /// </summary>
        public IReadOnlyList<string> Applications => CurrentValue.Applications.ToList();
    }
}
