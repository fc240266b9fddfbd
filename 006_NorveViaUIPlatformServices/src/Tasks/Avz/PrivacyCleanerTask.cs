/*
 * AVZ task whose profile name comes from the caller instead of being fixed. It keeps the default
 * UseOld session disposition.
 */
using NorveVia.UI.Platform.Services.Tasks.Statistics;
using NorveVia.Platform.NativeInterop;
using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.Platform.NativeInterop.Eka.AppCore.TaskManager.V2;
using ITaskManager = NorveVia.Platform.NativeInterop.Eka.AppCore.TaskManager.V2.ITaskManager;

namespace NorveVia.UI.Platform.Services.Tasks.Avz;

public sealed class PrivacyCleanerTask : AvzScanTask
{
	/// <summary>
	/// The profile name is the last parameter but is passed first to the base.
	/// </summary>
	public PrivacyCleanerTask(ITaskManager taskManager, StatisticWrapperFactory statisticWrapperFactory, ITaskStateEventsSubscription taskStateEventsSubscription, ProfileName avzProfileName)
		: base(avzProfileName, taskManager, statisticWrapperFactory, taskStateEventsSubscription)
	{
	}
}
