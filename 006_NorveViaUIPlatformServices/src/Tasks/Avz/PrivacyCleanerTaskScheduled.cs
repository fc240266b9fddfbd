/*
 * Defines a scan task that adds no behaviour of its own and only passes fixed settings to
 * AvzScanTask.
 */
using NorveVia.Platform.NativeInterop;
using NorveVia.Platform.NativeInterop.Eka.AppCore.TaskManager.V2;
using ITaskManager = NorveVia.Platform.NativeInterop.Eka.AppCore.TaskManager.V2.ITaskManager;
using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.UI.Platform.Services.Tasks.Statistics;

namespace NorveVia.UI.Platform.Services.Tasks.Avz
{
	public sealed class PrivacyCleanerTaskScheduled : AvzScanTask
	{
		/// <summary>
		/// The profile is fixed to ProfileName.AvzPrivacyCleanerScheduled and the session
		/// disposition to CreateAndWaitForCompletion. The three dependencies are passed to the base
		/// constructor unchanged.
		/// </summary>
		public PrivacyCleanerTaskScheduled(
			ITaskManager taskManager,
			StatisticWrapperFactory statisticWrapperFactory,
			ITaskStateEventsSubscription taskStateEventsSubscription)
			: base(ProfileName.AvzPrivacyCleanerScheduled, taskManager, statisticWrapperFactory, taskStateEventsSubscription, ITaskProfile.SessionCreationDisposition.CreateAndWaitForCompletion)
		{
		}
	}
}
