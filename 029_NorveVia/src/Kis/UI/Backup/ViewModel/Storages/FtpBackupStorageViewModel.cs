/*
 * A storage view model for FTP storages. It adds a command that opens the storage's FTP location
 * through the explorer launcher, and a command that opens the help topic for restoring from FTP.
 * All other behavior comes from the base class.
 */
using System.Windows.Input;
using NorveVia.Kis.UI.Backup.Services;
using NorveVia.Kis.UI.Backup.Services.Storages;
using NorveVia.Kis.UI.Backup.Services.Tasks.Backup;
using NorveVia.Kis.UI.Backup.Models;
using NorveVia.Kis.UI.Backup.Models.Storages;
using NorveVia.Platform.NativeInterop.Eka.Backup;
using NorveVia.UI.Core;
using NorveVia.UI.Core.Help;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;
using Guard = NorveVia.UI.Framework.Guards.Guard;

namespace NorveVia.Kis.UI.Backup.ViewModel.Storages
{

	public sealed class FtpBackupStorageViewModel : BaseBackupStorageViewModel
	{
		internal FtpBackupStorageViewModel( Storage storage, IBackupViewLauncher viewLauncher, BackupTaskProvider backupTaskProvider,
			BackupStorageInfoMonitor backupStorageInfoMonitor, System.Action<BaseBackupStorageViewModel> renameStorageAction,
			System.Action<BaseBackupStorageViewModel> deleteStorageAction, IExplorerLauncher explorerLauncher )
			: base( storage, viewLauncher, backupTaskProvider, backupStorageInfoMonitor, renameStorageAction, deleteStorageAction )
		{
			// Only FTP storages are expected; the assertion fires for any other storage type.
			Guard.Assert( storage.Type == StorageType.Ftp, "storageType should be FTP" );

			// The storage is converted to an FTP location with ConvertToFtpLocation, and that
			// result is what the explorer launcher opens.
			OpenFtpStorageCommand = new DelegateCommand( () => explorerLauncher.OpenDirectory( Storage.ConvertToFtpLocation() ) );

			HowToRestoreCommand = new DelegateCommand( () => HelpProvider.ShowHelpTopic(
				HelpProvider.HelpInfo.GetTopicId( "BackupHowToRestoreFtp" ) ) );
		}

		public ICommand OpenFtpStorageCommand { get; }
		public ICommand HowToRestoreCommand { get; }
	}
}
