/*
 * Drives a dialog for connecting an existing backup storage, with one settings group built per
 * storage type. When the user adds, the selected group's path, type and access settings are read
 * on the UI thread, and the subclass's DoStorageAction then runs on a background task. The result
 * is handled back on the UI thread: InProgress is cleared, and then either a click statistic is
 * sent and the close flag is set, or an error dialog is shown. InProgress gates both commands, but
 * closing stays allowed while an online storage is being connected, and its authorization can be
 * stopped on close.
 */
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Input;
using NorveVia.Kis.UI.Backup.Common;
using NorveVia.Kis.UI.Backup.Models;
using NorveVia.Kis.UI.Backup.Models.Storages;
using NorveVia.Kis.UI.Backup.Services;
using NorveVia.Kis.UI.Backup.Services.Storages;
using NorveVia.Kis.UI.Backup.ViewModel.BackupWizard.Storages;
using NorveVia.Platform.NativeInterop.Eka.Backup;
using NorveVia.UI.Common;
using NorveVia.UI.Common.Statistic.UiEventStatistics;
using NorveVia.UI.Core.Statistic;
using NorveVia.UI.Framework.Extensions.Enumerables;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Framework.Threading;
using NorveVia.UI.Framework.Threading.Executing;
using NorveVia.UI.Platform.Services.Statistics.UiEventStatistics;
using RelayCommand = NorveVia.UI.Core.RelayCommand.RelayCommand;
using StorageNameGenerator = NorveVia.Kis.UI.Backup.Common.StorageNameGenerator;
using Task = System.Threading.Tasks.Task;

namespace NorveVia.Kis.UI.Backup.ViewModel.Storages
{
	public abstract class BaseConnectExistingStorageViewModel : BaseViewModel, IActivationAware
	{
		/// <summary>
		/// Runs on the background task started by AddStorageAsync. The returned error decides what
		/// the UI does: Ok sends the statistic and may close, OperationCancelled shows nothing, and
		/// any other value opens an error dialog.
		/// </summary>
		protected abstract BackupError DoStorageAction( string path, StorageType type, StorageAccessSettings accessSettings );

		protected BaseConnectExistingStorageViewModel( StorageRepository storageRepository, IBackupViewLauncher backupViewLauncher,
			KisUiEventFactory uiEventFactory, IUiEventSender uiEventSender,
			StorageSettingsViewModelFactory storageSettingsViewModelFactory )
		{
			StorageRepository = storageRepository.EnsureArgumentIsNotNull( nameof( storageRepository ) );
			BackupViewLauncher = backupViewLauncher.EnsureArgumentIsNotNull( nameof( backupViewLauncher ) );
			_uiEventFactory = uiEventFactory.EnsureArgumentIsNotNull( nameof( uiEventFactory ) );
			_uiEventSender = uiEventSender.EnsureArgumentIsNotNull( nameof( uiEventSender ) );
			storageSettingsViewModelFactory.ArgumentIsNotNull( nameof( storageSettingsViewModelFactory ) );
			
			// One group is made per type that StorageTypesFactory returns. First below throws
			// InvalidOperationException if that list is empty, so at least one storage type is
			// required.
			StorageGroups = new ObservableCollection<StorageSettingGroupViewModel>(
				StorageTypesFactory.GetAllStorageTypes( StorageRepository.DefaultOnlineStorageType ).Select(
					storageType => new StorageSettingGroupViewModel(
						storageSettingsViewModelFactory.GetViewModel( storageType ) ) ) );
			// Assigned to the field rather than the property, so no change notification fires
			// during construction.
			_selectedStorageGroup = StorageGroups.First();
			
			AddStorageCommand = new RelayCommand( AddStorageAsync, () => CanAddStorage );
			CloseWindowCommand = new RelayCommand( () => ShouldCloseWindow = true, () => CanCancel );
			CancelAuthorizationOnCloseCommand = new RelayCommand( CancelOnlineAuthorization );
		}
		
		public ObservableCollection<StorageSettingGroupViewModel> StorageGroups { get; }

		public StorageSettingGroupViewModel SelectedStorageGroup
		{
			get => _selectedStorageGroup;
			set => SetProperty( ref _selectedStorageGroup, value );
		}
		
		public ICommand AddStorageCommand { get; }
		public ICommand FindBackupsCommand { get; }
		public ICommand CancelAuthorizationOnCloseCommand { get; }
		public ICommand CloseWindowCommand { get; private set; }
		
		public bool ShouldCloseWindow
		{
			get => _shouldCloseWindow;
			set => SetProperty( ref _shouldCloseWindow, value );
		}

		
		public bool InProgress
		{
			get => _inProgress;
			// Both derived flags depend on InProgress, so bound buttons are refreshed whenever it
			// changes.
			private set => SetProperty( ref _inProgress, value, () =>
			{
				RaisePropertyChanged( nameof( CanAddStorage ) );
				RaisePropertyChanged( nameof( CanCancel ) );;
			} );
		}

		public bool CanAddStorage => !InProgress && SelectedStorageGroup.Settings.CanAddStorage;
		/// <summary>
		/// Closing is blocked while busy except for online storages. For example, InProgress true
		/// with a local type gives false, and with an online type gives true.
		/// </summary>
		public bool CanCancel => !InProgress || SelectedStorageGroup.Settings.StorageType.IsOnlineStorage();

		
		public virtual void Activate()
		{
			StorageGroups.ForEach( group =>
			{
				( group.Settings as IActivationAware )?.Activate();
			} );
		}
		public virtual void Deactivate()
		{
			StorageGroups.ForEach( group =>
			{
				( group.Settings as IActivationAware )?.Deactivate();
			} );
		}

		private void AddStorageAsync()
		{
			// Settings are read here on the UI thread before the task starts, so the background
			// work uses the values as they were at click time.
			InProgress = true;
			var type = SelectedStorageGroup.Settings.StorageType;
			var path = SelectedStorageGroup.Settings.GetStorageFullPath();
			string name = StorageNameGenerator.GenerateStorageName( type, path );
			var accessSettings = SelectedStorageGroup.Settings.GetAccessSettings();
			Task.Factory.StartNew( () =>
			{
				// Starts as Unknown so that, if DoStorageAction throws, the finally block still
				// clears InProgress and shows an error dialog with Unknown.
				var error = BackupError.Unknown;
				try
				{
					error = DoStorageAction( path, type, accessSettings );
				}
				finally
				{
					// Bound properties and dialogs are touched here, so this work is put back on
					// the UI thread.
					Executers.InUiSync( () =>
					{
						InProgress = false;
						if( error == BackupError.Ok )
						{
							SendStatistic();
							ShouldCloseWindow = NeedShouldCloseWindowAfterStorageAction;
						}
						else if( error != BackupError.OperationCancelled )
						{
							BackupViewLauncher.ShowStorageErrorDialog( name, StorageErrorDialogMode.Connect, error );
						}
					} );
				}
			} );
		}

		protected StorageRepository StorageRepository { get; }
		protected IBackupViewLauncher BackupViewLauncher { get; }

		/// <summary>
		/// Subclasses override this to keep the window open after a successful action.
		/// </summary>
		protected virtual bool NeedShouldCloseWindowAfterStorageAction => true;
		
		private void SendStatistic()
		{
			// Reports the add command as a click; this runs only after a successful action.
			var clickInfo = new CommandInfo( AddStorageCommand, nameof( AddStorageCommand ), this, null );
			var uiEvent = _uiEventFactory.CreateClickEvent( clickInfo );
			_uiEventSender.Send( uiEvent );
		}

		private void CancelOnlineAuthorization()
		{
			// Authorization is stopped only while an online connection is running; otherwise this
			// command does nothing.
			if( InProgress && SelectedStorageGroup.Settings.StorageType.IsOnlineStorage() )
			{
				StorageRepository.StopOnlineAuthorization(); 
			} 
		}

		
		private void RaiseAllPropertiesChanged()
		{
			RaisePropertyChanged( nameof( CanAddStorage ) );
			RaisePropertyChanged( nameof( CanCancel ) );
		}
		

		
		private bool _inProgress;
		private bool _shouldCloseWindow;
		
		private readonly KisUiEventFactory _uiEventFactory;
		private readonly IUiEventSender _uiEventSender;
		
		private StorageSettingGroupViewModel _selectedStorageGroup;
		
	}
}
