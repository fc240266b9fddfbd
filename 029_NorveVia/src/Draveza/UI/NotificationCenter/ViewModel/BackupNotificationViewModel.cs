/*
 * Backs a backup warning in the notification centre, with Severity fixed at Warning. ResumeAll
 * uses NotificationType to pick the matching tasks from the task provider's filters and starts
 * each one. Details hands control to the backup navigator.
 */
using System.Linq;
using NorveVia.Kis.UI.Backup.Models.Tasks;
using NorveVia.Kis.UI.Backup.Services;
using NorveVia.Kis.UI.Backup.Services.Tasks.Backup;
using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.Platform.NativeInterop.Eka.Bl.NotificationCenter;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;

namespace NorveVia.Kis.UI.NotificationCenter.ViewModel
{
	public sealed class BackupNotificationViewModel : NotificationViewModel
	{
		readonly BackupTaskProvider _taskProvider;

		public BackupNotificationViewModel(BackupNotificationType type, BackupTaskProvider taskProvider, IBackupViewNavigator backupNavigator)
		{
			Guard.ArgumentIsNotNull(backupNavigator, "backupNavigator");

			_taskProvider = taskProvider.EnsureArgumentIsNotNull("taskProvider");
			Severity = NotificationSeverity.Warning;
			NotificationType = type;

			// The command runs StartAllAbortedTask, which reads NotificationType only when
			// executed; that value is set once in this constructor.
			ResumeAll = new DelegateCommand(StartAllAbortedTask);
			Details = new DelegateCommand(backupNavigator.ShowBackup);
		}

		public BackupNotificationType NotificationType { get; private set; }

		public System.Windows.Input.ICommand ResumeAll
		{
			get; private set;
		}

		public System.Windows.Input.ICommand Details
		{
			get;
			private set;
		}

		void StartAllAbortedTask()
		{
			// Starts empty, so any NotificationType other than NotCompleted or Failed falls
			// through the switch and resumes nothing.
			var tasks = Enumerable.Empty<BackupTask>();
			switch (NotificationType)
			{
				case BackupNotificationType.NotCompleted:
					tasks = _taskProvider.Filters.NotCompletedTasks();
					break;
				case BackupNotificationType.Failed:
					tasks = _taskProvider.Filters.FailedTasks();
					break;
			}
			// ToList takes the filtered tasks as a list before any of them is started, so Start is
			// never called while the filter is still being enumerated.
			tasks.ToList().ForEach(task => task.Start());
		}

	}
}
