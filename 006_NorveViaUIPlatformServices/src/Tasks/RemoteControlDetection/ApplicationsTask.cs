using NorveVia.Platform.NativeInterop;
using NorveVia.Platform.NativeInterop.Eka.AppCore.TaskManager.V2;
using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.Platform.NativeInterop.Eka.Bl.RemoteControlDetection;
using NorveVia.UI.Platform.Services.Tasks.Common;
using NorveVia.UI.Platform.Services.Tasks.Statistics;
using ITaskManager = NorveVia.Platform.NativeInterop.Eka.AppCore.TaskManager.V2.ITaskManager;

namespace NorveVia.UI.Platform.Services.Tasks.RemoteControlDetection;

/// <summary>
/// The remote control detection task, whose statistics list the applications it has found. It is
/// bound to the profile whose settings RemoteControlDetectionSettings edits.
/// </summary>
public sealed class ApplicationsTask : PersistentProfileTaskBase
{
	public ApplicationsTask(ITaskManager taskManager, StatisticWrapperFactory statisticWrapperFactory, ITaskStateEventsSubscription taskStateEventsSubscription)
		: base(ProfileName.RemoteControlDetection, taskManager, statisticWrapperFactory, taskStateEventsSubscription)
	{
	}

	public ApplicationsStatisticsWrapper GetApplicationsStatisticsWrapper()
	{
		return GetStatisticWrapper<ApplicationsTaskStatistics, ApplicationsStatisticsWrapper>();
	}
}
