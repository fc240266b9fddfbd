/*
 * AVZ task bound to the fixed file-shredder profile. It is the only AVZ subclass here that passes
 * CreateNew, so each start gets a new session instead of reusing the old one.
 */
using NorveVia.UI.Platform.Services.Tasks.Statistics;
using NorveVia.Platform.NativeInterop;
using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.Platform.NativeInterop.Eka.AppCore.TaskManager.V2;
using ITaskManager = NorveVia.Platform.NativeInterop.Eka.AppCore.TaskManager.V2.ITaskManager;

namespace NorveVia.UI.Platform.Services.Tasks.Avz;

public sealed class FileShredderTask:AvzScanTask
{
	public FileShredderTask(ITaskManager taskManager, StatisticWrapperFactory statisticWrapperFactory, ITaskStateEventsSubscription taskStateEventsSubscription)
		: base(ProfileName.Kis_KL_AVZ_FILE_SHREDDER, taskManager, statisticWrapperFactory, taskStateEventsSubscription, ITaskProfile.SessionCreationDisposition.CreateNew)

	{
	}
}
