/*
 * Base for scan tasks on a persistent profile. Unlike CustomScanTask, it always passes
 * SharedSession as the session disposition instead of taking one from the caller.
 */
using NorveVia.Platform.NativeInterop;
using NorveVia.Platform.NativeInterop.Eka.AppCore.TaskManager.Task;
using NorveVia.Platform.NativeInterop.Eka.AppCore.TaskManager.V2;
using ITaskManager = NorveVia.Platform.NativeInterop.Eka.AppCore.TaskManager.V2.ITaskManager;
using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.UI.Platform.Services.Tasks.Common;
using NorveVia.UI.Platform.Services.Tasks.Statistics;

namespace NorveVia.UI.Platform.Services.Tasks.Scan
{
    public abstract class ScanTask : PersistentProfileTaskBase, IScanTask
    {
        protected ScanTask(
            ProfileName profileName,
            ITaskManager taskManager,
            StatisticWrapperFactory statisticWrapperFactory,
            ITaskStateEventsSubscription taskStateEventsSubscription
        )
            : base(profileName, taskManager, statisticWrapperFactory, taskStateEventsSubscription, ITaskProfile.SessionCreationDisposition.SharedSession)
        {   
        }

        /// <summary>
        /// Uses the same wrapper lookup as CustomScanTask, so both task kinds report progress
        /// through IScanTask in the same way.
        /// </summary>
        public ProgressStatisticWrapper GetProgressStatisticWrapper()
        {
            return GetStatisticWrapper<ProgressStatistics, ProgressStatisticWrapper>();
        }
    }
}
