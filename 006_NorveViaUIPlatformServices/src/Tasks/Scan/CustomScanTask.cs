/*
 * Defines a scan task built on TemporaryProfileCloneTaskBase. Its constructor forwards every
 * argument unchanged, including a session disposition chosen by the caller rather than a fixed
 * one. Progress is read through a polled wrapper over the native ProgressStatistics, which carries
 * current and total counts.
 */
using NorveVia.Platform.NativeInterop;
using NorveVia.Platform.NativeInterop.Eka.AppCore.TaskManager.Task;
using NorveVia.Platform.NativeInterop.Eka.AppCore.TaskManager.V2;
using ITaskManager = NorveVia.Platform.NativeInterop.Eka.AppCore.TaskManager.V2.ITaskManager;
using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Platform.Services.Tasks.Common;
using NorveVia.UI.Platform.Services.Tasks.Statistics;

namespace NorveVia.UI.Platform.Services.Tasks.Scan
{
    public sealed class CustomScanTask : TemporaryProfileCloneTaskBase, IScanTask
    {
        public CustomScanTask(
            ProfileName profileName,
            ITaskManager taskManager,
            StatisticWrapperFactory statisticWrapperFactory,
            ITaskStateEventsSubscription taskStateEventsSubscription,
            ITaskProfile.SessionCreationDisposition sessionCreationDisposition
        )
            : base(
                profileName,
                taskManager,
                statisticWrapperFactory,
                taskStateEventsSubscription,
                sessionCreationDisposition)
        {
        }

        /// <summary>
        /// Asks the base class for the wrapper bound to ProgressStatistics.
        /// </summary>
        public ProgressStatisticWrapper GetProgressStatisticWrapper()
        {
            return GetStatisticWrapper<ProgressStatistics, ProgressStatisticWrapper>();
        }
    }
}
