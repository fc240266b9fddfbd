/*
 * A storage view model for local storages. It adds no members and passes all its arguments
 * straight to the base class, which supplies the behavior.
 */
using System;
using NorveVia.Kis.UI.Backup.Services;
using NorveVia.Kis.UI.Backup.Services.Storages;
using NorveVia.Kis.UI.Backup.Services.Tasks.Backup;
using NorveVia.Kis.UI.Backup.Models.Storages;

namespace NorveVia.Kis.UI.Backup.ViewModel.Storages
{

	public sealed class LocalBackupStorageViewModel : BaseBackupStorageViewModel
	{
		/// <summary>
		/// The constructor is internal, so instances can only be created within this assembly.
		/// </summary>
		internal LocalBackupStorageViewModel( Storage storage, IBackupViewLauncher viewLauncher, BackupTaskProvider backupTaskProvider,
			BackupStorageInfoMonitor backupStorageInfoMonitor,
			Action<BaseBackupStorageViewModel> renameStorageAction, Action<BaseBackupStorageViewModel> deleteStorageAction )
			: base( storage, viewLauncher, backupTaskProvider, backupStorageInfoMonitor, renameStorageAction, deleteStorageAction )
		{

		}
	}
}
