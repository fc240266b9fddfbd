/*
 * AVZ task bound to the fixed Windows troubleshooting profile. It uses the default UseOld session
 * disposition, so a start reuses the existing session.
 */
using NorveVia.Platform.NativeInterop;
using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.Platform.NativeInterop.Eka.AppCore.TaskManager.V2;
using ITaskManager = NorveVia.Platform.NativeInterop.Eka.AppCore.TaskManager.V2.ITaskManager;
using NorveVia.UI.Platform.Services.Tasks.Statistics;

namespace NorveVia.UI.Platform.Services.Tasks.Avz;

public sealed class WindowsTroubleshootingScanTask : AvzScanTask
{
	public WindowsTroubleshootingScanTask(ITaskManager taskManager, StatisticWrapperFactory statisticWrapperFactory, ITaskStateEventsSubscription taskStateEventsSubscription)
		: base(ProfileName.AvzWindowsTroubleshooting, taskManager, statisticWrapperFactory, taskStateEventsSubscription)
	{
	}
}
