/*
 * Lets the user choose cleanup rules for one storage (backups older than a date, versions beyond a
 * count, old files) and previews how much space they would free. Each rule change asks a
 * SingletonTaskFactory for a background preview, which calls Storage.Cleanup in preview mode and
 * publishes the size to delete on the UI thread. The space ratios are derived from that size and
 * the storage totals. Apply runs the real cleanup on a background task, marks the storage not
 * ready until it ends, and sets CloseRequested at once. Storage info is refreshed in the
 * background on construction.
 */
using System.Windows.Input;
using NorveVia.Kis.UI.Backup.Models;
using NorveVia.Kis.UI.Backup.Services;
using NorveVia.Kis.UI.Backup.Services.Storages;
using NorveVia.Kis.UI.Backup.Models.Storages;
using System;
using System.Threading.Tasks;
using NorveVia.UI.Core;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log.InterpolatedStringHandlers;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Framework.Threading;
using NorveVia.UI.Framework.Threading.Executing;

namespace NorveVia.Kis.UI.Backup.ViewModel.Storages
{

	public sealed class CleanupStorageViewModel : BaseViewModel
	{
		public DateTime MinDate { get; } = new DateTime( 1900, 1, 1 );

		public CleanupStorageViewModel( Storage storage, IBackupViewLauncher viewLauncher ) : base( "Backup" )
		{
			Storage = storage.EnsureArgumentIsNotNull( nameof( storage ) );
			viewLauncher.ArgumentIsNotNull( nameof( viewLauncher ) );
			ApplyCommand = new DelegateCommand( () =>
			{
				Cleanup( viewLauncher );
				CloseRequested = true;
			} );
			// Close stays enabled only until a close has been requested.
			CloseCommand = new DelegateCommand( () => CloseRequested = true, () => !CloseRequested );
			_updateCleanupResultTaskFactory = new SingletonTaskFactory( () =>
				Task.Factory.StartNew( () => UpdateCleanupResult( viewLauncher ) ) );
			UpdateStorageStatusAsync();
		}

		public bool CloseRequested
		{
			get => _closeRequested;
			private set
			{
				if( _closeRequested != value )
				{
					_closeRequested = value;
					RaisePropertyChanged( nameof( CloseRequested ) );
				}
			}
		}
		public ICommand CloseCommand { get; }
		public ICommand ApplyCommand { get; }

		/// <summary>
		/// A zero total means the size is unknown, and the ratios below then return 0 instead of
		/// dividing by zero.
		/// </summary>
		public bool IsSizeKnown => Storage.TotalSpace > 0;

		public Storage Storage { get; }

		/// <summary>
		/// The fraction of the storage that the cleanup would free. For example, 25 GB to delete on
		/// a 100 GB storage gives 0.25.
		/// </summary>
		public double SizeToDeleteValue => IsSizeKnown ? (double)_sizeToDelete / Storage.TotalSpace : 0;

		/// <summary>
		/// The used fraction left after cleanup. For example, total 100 GB, free 30 GB and 25 GB to
		/// delete give (100 - 30 - 25) / 100 = 0.45.
		/// </summary>
		public double UsedSpaceAfterCleanupValue => IsSizeKnown ?
			(double)( Storage.TotalSpace - Storage.FreeSpace - _sizeToDelete ) / Storage.TotalSpace : 0;

		public ulong FreeSpaceAfterCleanup => Storage.FreeSpace + _sizeToDelete;

		public bool IsStorageReady
		{
			get => _isStorageReady;
			private set
			{
				_isStorageReady = value;
				RaisePropertyChanged( nameof( IsStorageReady ) );
			}
		}
		public bool DeleteOldBackups
		{
			get => _deleteOldBackups;
			set
			{
				_deleteOldBackups = value;
				RaisePropertyChanged( nameof( DeleteOldBackups ) );
				// Every rule setter starts a new preview, so the shown sizes follow the current
				// choices.
				StartUpdaterTask();
			}
		}
		public bool DeleteOldVersions
		{
			get => _deleteOldVersions;
			set
			{
				_deleteOldVersions = value;
				RaisePropertyChanged( nameof( DeleteOldVersions ) );
				StartUpdaterTask();
			}
		}
		public bool DeleteOldFiles
		{
			get => _deleteOldFiles;
			set
			{
				_deleteOldFiles = value;
				RaisePropertyChanged( nameof( DeleteOldFiles ) );
				StartUpdaterTask();
			}
		}
		public uint Versions
		{
			get => _versions;
			set
			{
				_versions = value;
				RaisePropertyChanged( nameof( Versions ) );
				StartUpdaterTask();
			}
		}
		public DateTime? Date
		{
			get => _date;
			set
			{
				_date = value;
				RaisePropertyChanged( nameof( Date ) );
				StartUpdaterTask();
			}
		}


		private void Cleanup( IBackupViewLauncher viewLauncher )
		{
			// Cleared before the task and restored in finally, so the ready state comes back even
			// when Cleanup fails or throws.
			IsStorageReady = false;
			Task.Factory.StartNew( () =>
			{
				try
				{
					var error = Cleanup( false, out _ );
					if( error != BackupError.Ok )
					{
						Executers.InUiSync( () =>
						{
							viewLauncher.ShowStorageErrorDialog( Storage.Name, StorageErrorDialogMode.Cleanup, error );
						} );
					}
				}
				finally
				{
					Executers.InUiSync( () =>
					{
						IsStorageReady = true;
					} );
				}
			} );
		}

		private void StartUpdaterTask()
		{
			_updateCleanupResultTaskFactory.GetTask();
		}

		private void UpdateCleanupResult( IBackupViewLauncher viewLauncher )
		{
			try
			{
				// This is a preview run: nothing is deleted, and only the size that would be freed
				// comes back in cleanedSize.
				var error = Cleanup( true, out var cleanedSize );
				Executers.InUiSync( () =>
				{
					if( error != BackupError.Ok )
					{
						viewLauncher.ShowStorageErrorDialog( Storage.Name, StorageErrorDialogMode.Cleanup, error );
					}
					_sizeToDelete = cleanedSize;
					this.RaisePropertyChanged( nameof( SizeToDeleteValue ) );
					this.RaisePropertyChanged( nameof( UsedSpaceAfterCleanupValue ) );
					this.RaisePropertyChanged( nameof( FreeSpaceAfterCleanup ) );
				} );
			}
			catch( Exception ex )
			{
				// Failures are only traced here, so an exception does not escape the background
				// task.
				Tracer.TraceWarning( $"CleanupStorage has failed with error {ex.Message}" );
			}
		}

		private BackupError Cleanup( bool preview, out ulong cleanedSize )
		{
			// A rule that is off passes a neutral value: DateTime.MinValue for the date and
			// uint.MaxValue for the version count. For example, DeleteOldVersions false passes
			// uint.MaxValue, while true with Versions 3 passes 3. The chosen date is converted to
			// UTC first.
			var dateToCleanBackups = ( DeleteOldBackups && Date != null ) ? Date.Value.ToUniversalTime() : DateTime.MinValue;
			uint versionsRetained = DeleteOldVersions ? Versions : uint.MaxValue;
			return Storage.Cleanup( dateToCleanBackups, versionsRetained, DeleteOldFiles, preview, out cleanedSize );
		}

		private void UpdateStorageStatusAsync()
		{
			Tracer.TraceInformation( "Update storage status" );
			// Once the info is refreshed, the bound properties are raised again on the UI thread,
			// so the sizes use the new totals.
			Task.Factory.StartNew( () => Storage.UpdateStorageInfo() ).ContinueOnUi( () => RaiseAllPropertiesChanged() );
		}


		private bool _deleteOldVersions;
		private bool _deleteOldBackups;
		private bool _deleteOldFiles;
		private bool _isStorageReady = true;
		private DateTime? _date = DateTime.Now;
		private uint _versions = 1;
		private readonly SingletonTaskFactory _updateCleanupResultTaskFactory;
		private ulong _sizeToDelete;
		private bool _closeRequested;
	}
}
