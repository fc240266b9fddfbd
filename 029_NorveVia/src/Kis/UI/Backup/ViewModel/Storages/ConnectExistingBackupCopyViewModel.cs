/*
 * Connects an existing storage that already holds backup copies, then shows the backup tasks found
 * in it. DoStorageAction connects through the repository and looks the storage up in the provider
 * by location. If the storage is not listed yet, the path is remembered and retried on each
 * StoragesListChanged event raised while the view model is active. The window is kept open after
 * success.
 */
using System.Linq;
using NorveVia.Kis.UI.Backup.ViewModel.BackupWizard.Storages;
using NorveVia.Kis.UI.Backup.Services;
using NorveVia.Kis.UI.Backup.Services.Storages;
using NorveVia.Kis.UI.Backup.Services.Storages.Providers;
using NorveVia.Kis.UI.Backup.Models;
using NorveVia.Kis.UI.Backup.Models.Storages;
using NorveVia.Platform.NativeInterop.Eka.Backup;
using System;
using NorveVia.UI.Platform.Services.Statistics.UiEventStatistics;
using NorveVia.UI.Common.Statistic.UiEventStatistics;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Kis.UI.Backup.ViewModel.Storages
{

	public sealed class ConnectExistingBackupCopyViewModel : BaseConnectExistingStorageViewModel
	{
		public ConnectExistingBackupCopyViewModel( StorageRepository storageRepository,
			BackupStorageProvider storageProvider, IBackupViewLauncher backupViewLauncher,
			KisUiEventFactory uiEventFactory, IUiEventSender uiEventSender,
			StorageSettingsViewModelFactory storageSettingsViewModelFactory )
			: base( storageRepository, backupViewLauncher, uiEventFactory, uiEventSender, storageSettingsViewModelFactory )
		{
			_storageProvider = storageProvider.EnsureArgumentIsNotNull( nameof( storageProvider ) );
		}

		public override void Activate()
		{
			base.Activate();
			// The handler is subscribed only while active and removed in Deactivate, so a pending
			// location is resolved only while the view is active.
			_storageProvider.StoragesListChanged += OnStoragesListChanged;
		}
		public override void Deactivate()
		{
			base.Deactivate();
			_storageProvider.StoragesListChanged -= OnStoragesListChanged;
		}

		protected override bool NeedShouldCloseWindowAfterStorageAction => false;

		protected override BackupError DoStorageAction( string path, StorageType type, StorageAccessSettings accessSettings )
		{
			var error = TryConnectStorage( type, path, accessSettings );
			// An already connected storage still gets its tasks shown. The error is still
			// returned, so the base class shows its dialog for that case.
			if( error == BackupError.Ok || error == BackupError.StorageAlreadyConnected )
			{
				// This runs on the base class's background task. If the storage is not yet in the
				// provider's list, the path waits for OnStoragesListChanged.
				if( !TryShowBackupTasksOfStorage( path ) )
				{
					_waitingStorageLocation = path;
				}
			}
			return error;
		}

		private BackupError TryConnectStorage( StorageType type, string path, StorageAccessSettings accessSettings )
		{
			// Online storages skip the access check; local and FTP paths must already hold a
			// storage, otherwise the path is reported invalid, or the check's own error is returned.
			var accessError = type.IsOnlineStorage() ? BackupError.StorageExists : StorageRepository.CheckAccess( path, type, accessSettings );
			if( accessError == BackupError.StorageExists )
			{
				return StorageRepository.ConnectExistingStorage( path, type, accessSettings );
			}
			return accessError == BackupError.Ok ? BackupError.StoragePathInvalid : accessError;
		}
		
		private bool TryShowBackupTasksOfStorage( string storageLocation )
		{
			var storage = _storageProvider.GetStorages().FirstOrDefault( 
				s => s.Location.Equals( storageLocation, StringComparison.OrdinalIgnoreCase ) );
			if( storage != null )
			{
				BackupViewLauncher.ShowBackupTasksInStorage( storage );
				return true;
			}
			return false;
		}

		
		private void OnStoragesListChanged( object sender, System.EventArgs e )
		{
			if( _waitingStorageLocation != null )
			{
				// The pending path is cleared only after a match, so later list changes keep
				// retrying until the storage appears.
				if( TryShowBackupTasksOfStorage( _waitingStorageLocation ) )
				{
					_waitingStorageLocation = null;
				}
			}
		}

		
		private readonly BackupStorageProvider _storageProvider;
		private string _waitingStorageLocation;
	}
}
