using System;
using NorveVia.Kis.UI.Backup.Models.Schedule;
using NorveVia.Kis.UI.Backup.Models.Storages;
using NorveVia.Kis.UI.Backup.Models.Tasks;
using NorveVia.Kis.UI.Backup.Models.Tasks.Drafts;
using NorveVia.Kis.UI.Backup.Models.Tasks.Strategies;
using NorveVia.Kis.UI.Backup.Services.Storages.Providers;
using NorveVia.Platform.NativeInterop;
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.NativeInterop.Eka.Backup;
using NorveVia.Platform.NativeInterop.Structs;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;

namespace NorveVia.Kis.UI.Backup.Services.Tasks
{
    #region Usings

    #endregion

	/// <summary>
	/// The backup/restore tasks factory
	/// </summary>
	public sealed class BackupTaskFactory
	{
		private readonly ComponentTracer							        _tracer;
		private readonly ITaskManager								        _taskManager;
		private readonly Func<TaskBase, StrategyFactory>			        _strategyFactoryFunc;
		private readonly Lazy<BackupStorageProvider>						_storageProvider;
		private readonly IDraftBackupTaskProvider					        _draftBackupTaskProvider;

        /// <summary>
        /// Instantiate the BackupTaskFactory
        /// </summary>
        public BackupTaskFactory(ITaskManager taskManager, IDraftBackupTaskProvider draftBackupTaskProvider, Lazy<BackupStorageProvider> storageProvider, Func<TaskBase, StrategyFactory> strategyFactoryFunc)
		{
			_tracer					= ComponentTracer.Get("Backup", this);
			_taskManager				= taskManager.EnsureArgumentIsNotNull(null, nameof(taskManager));
			_draftBackupTaskProvider	= draftBackupTaskProvider.EnsureArgumentIsNotNull(null, nameof(draftBackupTaskProvider));
			_storageProvider			= storageProvider.EnsureArgumentIsNotNull(null, nameof(storageProvider));
			_strategyFactoryFunc		= strategyFactoryFunc.EnsureArgumentIsNotNull(null, nameof(strategyFactoryFunc));
		}

		/// <summary>
		/// Create a backup task.
		/// 
		/// The profile object will be cloned to a permanent profile.
		/// 
		/// </summary>
		/// <param name="storage"> The backup storage </param>
		/// <returns> The new created backup task using the cloned profile </returns>
		public BackupTask CreateBackupTask(Storage storage)
		{
			// Each call clones the sync profile into a new permanent profile, so two calls yield
			// two independent tasks; the task is then bound by the clone's name rather than by the
			// template name.
			var profile = _taskManager.CloneToPermanentProfile<Profile>(ProfileName.Backup);
			_tracer.TraceInformation($"Create backup task. ProfileName={profile.name}, eventsDeleted={profile.eventsDeleted}, id={profile.id}, state={profile.state}");
			// This overload passes the storage explicitly, unlike the existing-profile overloads,
			// which leave the storage to the task itself.
			return new BackupTask(profile.name,
								  _taskManager,
								  _storageProvider.Value,
								  storage,
								  _strategyFactoryFunc);
		}

		/// <summary>
		/// Create a backup task by specified profile name.<br/>
		/// The backup task will be based on the existing profile directly (w/o cloning)
		/// </summary>
		/// <param name="existingProfileName"> The name (ProfileName) of the existing backup task profile </param>
		/// <returns> The backup task </returns>
		public BackupTask CreateBackupTask(string existingProfileName)
        {
			_tracer.TraceInformation($"Create backup task with existing profile name [{existingProfileName}]");
			// No clone is made, so changes made through this task write to the named profile
			// itself and are seen by every other task bound to the same name.
			return new BackupTask(existingProfileName,
								  _taskManager,
								  _storageProvider.Value,
								  _strategyFactoryFunc);
		}

		/// <summary>
		/// Create a restore task by specified profile name.<br/>
		/// The restore task will be based on the existing profile directly (w/o cloning)
		/// </summary>
		/// <param name="existingProfileName"> The name (ProfileName) of the existing backup task profile </param>
		/// <returns> The restore task </returns>
		public RestoreTask CreateRestoreTask(string existingProfileName)
        {
			_tracer.TraceInformation($"Create restore task by existing profile name [{existingProfileName}]");
			return new RestoreTask(existingProfileName,
								   _taskManager,
								   _storageProvider.Value,
								   _strategyFactoryFunc);
		}

		/// <summary>
		/// Creates a restore task by backup task
		/// </summary>
		/// <param name="taskName">Backup task name</param>
		/// <param name="backupId">Backup task GUID</param>
		/// <param name="storageId">Storage ID</param>
		/// <returns>Created restore profile ID</returns>
		public string CreateRestoreTask(string taskName, string backupId, string storageId)
		{
			// All three identifiers are checked before any profile is cloned, so invalid input
			// never leaves a temporary profile behind.
			taskName.IsNotNullOrWhiteSpace("The backup task name cannot be empty", nameof(taskName));
			backupId.IsNotNullOrWhiteSpace("The backup Id cannot be empty", nameof(backupId));
			storageId.IsNotNullOrWhiteSpace("The backup storage cannot be null", nameof(storageId));

			// A temporary profile is used because this restore task exists only to carry the
			// backup name, ID and storage link; what is returned is an identifier, not the task.
			var profile = _taskManager.CloneToTemporaryProfile<Profile>(ProfileName.RestoreBackup);
			_tracer.TraceInformation($"Create restore task by backup task: name={profile.name}, taskName={taskName}, backupId={backupId}, storageId={storageId}");
			// GuardedSingle expects exactly one storage whose StorageId matches, compared
			// case-insensitively, so the ID passed in may differ in case from the stored one.
			var storage = _storageProvider.Value.GetStorages().GuardedSingle(s => storageId.Equals(s.StorageId, StringComparison.OrdinalIgnoreCase));

			var backupTask = new RestoreTask(profile.name, _taskManager, _storageProvider.Value, storage, _strategyFactoryFunc);
			// The backup name, backup ID and storage GUID are written into the cloned profile in
			// one update, so the profile is never left pointing at a backup without its storage.
			backupTask.UpdateTask(settings =>
			{
				settings.Backup.Name = taskName;
				settings.Backup.ID = backupId;
				settings.StorageGUID = storageId;
			});
			// BackupId is read back from the task after the update, so the value returned is the
			// one stored in the profile settings.
			return backupTask.BackupId;
		}
		

		/// <summary>
		/// Создает экземпляр задачи, созданной продуктом.
		/// </summary>
		public BackupDraftTask CreateBackupDraftTask(DraftBackupTaskInfo draftInfo)
		{
			_tracer.TraceInformation($"Create backup draft task. Name={draftInfo.TaskName}, Id={draftInfo.DraftId}");

			// Draft settings are loaded lazily, only on first access to the Lazy value; creating
			// many draft tasks does not query the provider for each one.
			return new BackupDraftTask(draftInfo, new Lazy<DraftSettings>(() =>	
			{	
				_tracer.TraceInformation("Trying to get draft settings");		
				var result = _draftBackupTaskProvider.GetDraft(draftInfo.DraftId, out var draftInfoSettings);		
				_tracer.TraceInformation($"The draft settings have been received. Result={result}");		
				// Any result other than Success yields null settings instead of an exception, so
				// consumers of the Lazy value must handle null.
				return result == ResultCode.sOk ? GetDraftSettings(draftInfoSettings, draftInfo) : null;		
			}));		
		}

		private DraftSettings GetDraftSettings(DraftBackupTask draftTask, DraftBackupTaskInfo draftInfo)
		{ 
			// The schedule mode comes from draftInfo while the time and skip flag come from the
			// loaded draft; the mode is cast through int, so both enums must keep the same numeric
			// values.
			var backupSchedule = new BackupTaskSchedule
			{
				BackupScheduleMode = (Models.Schedule.BackupScheduleMode)(int)draftInfo.ScheduleMode, 
				TimeOfDay = TimeSpan.FromTicks(draftTask.TimeOfDay), RunIfSkipped = draftTask.RunIfSkipped
			};
			// The day of the week is copied only for weekly schedules; for other modes it keeps
			// its default value.
			if (backupSchedule.BackupScheduleMode == Models.Schedule.BackupScheduleMode.Weekly)
			{
				// The cast through int assumes the native day numbering matches System.DayOfWeek,
				// where Sunday is 0.
				backupSchedule.DayOfWeek = (DayOfWeek)(int)draftTask.DayOfWeek;
			}
			
			var draftSettings = new DraftSettings
			{
				StorageUsername	     = draftTask.StorageUsername,
				StoragePassword	     = draftTask.StoragePassword,
				CopyRestoreUtility    = draftTask.CopyRestoreUtility,
				AutoRunOnStorageConnection = draftTask.AutoRunOnStorageConnection,
				TaskRunAs = new TaskRunAs
				{
					enable   = draftTask.TaskAutoRunEnable, 
					account  = draftTask.UserAccount,
					password = draftTask.UserPassword
				},
				Schedule = backupSchedule,
				DataSet = new DraftDataSet
				{
					SelectedCategories = draftTask.SelectedCategories,
					Folders		       = draftTask.SelectedFolders,
					ExcludedFiles      = draftTask.ExcludedFiles,
					UseHiddenFiles     = draftTask.UseHiddenFiles,
					UseSystemFiles     = draftTask.UseSystemFiles
				},
				HistoryDepth = draftTask.HistoryDepth,
				HistoryDays  = draftTask.HistoryDays,
				DataPassword = draftTask.BackupPassword
			};
			// The whole settings object is interpolated into the trace, so what is logged depends
			// on its ToString output.
			_tracer.TraceInformation($"Create draft settings: draft profile name={draftTask.Info.ProfileName}, task name={draftTask.Info.TaskName}, {draftSettings}");
			return draftSettings;
		}
	}
}
