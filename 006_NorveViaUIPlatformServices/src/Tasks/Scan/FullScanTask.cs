/*
 * Binds the shared persistent-profile task machinery to the full-scan profile and adds typed
 * access to its progress statistics. Every constructor dependency passes straight to the base
 * class together with the profile name.
 */
namespace NorveVia.UI.Platform.Services.Tasks.Scan;

using NorveVia.Platform.NativeInterop;
using NorveVia.Platform.NativeInterop.Eka.AppCore.TaskManager.Task;
using NorveVia.Platform.NativeInterop.Eka.AppCore.TaskManager.V2;
using ITaskManager = NorveVia.Platform.NativeInterop.Eka.AppCore.TaskManager.V2.ITaskManager;
using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.UI.Platform.Services.Tasks.Common;
using NorveVia.UI.Platform.Services.Tasks.Statistics;

public sealed class FullScanTask : PersistentProfileTaskBase, IScanTask
{
    /// <summary>
    /// The profile is fixed to FullScan here, so callers supply only the services and the session
    /// creation disposition.
    /// </summary>
    public FullScanTask(ITaskManager taskManager, StatisticWrapperFactory statisticWrapperFactory, ITaskStateEventsSubscription taskStateEventsSubscription, ITaskProfile.SessionCreationDisposition sessionCreationDisposition)
        : base(ProfileName.FullScan, taskManager, statisticWrapperFactory, taskStateEventsSubscription, sessionCreationDisposition)
    {
    }

    public ProgressStatisticWrapper GetProgressStatisticWrapper()
    {
        // Reuses the base generic lookup, pairing the ProgressStatistics type with its
        // ProgressStatisticWrapper.
        return this.GetStatisticWrapper<ProgressStatistics, ProgressStatisticWrapper>(false);
    }
}
