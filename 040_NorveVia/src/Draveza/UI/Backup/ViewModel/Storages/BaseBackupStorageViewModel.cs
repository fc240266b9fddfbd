/*
 * Presents one backup storage to the UI. It exposes the storage's properties, the backups found in
 * it, and restore, rename and delete commands. Activate subscribes to storage data, storage space,
 * task-provider and per-task profile-state events, and Deactivate removes the same handlers, so
 * the two calls should be paired. When the task list changes, the view model diffs it against
 * BackupTasksOfStorage on the UI thread and then reloads the backups. The reload reads them on a
 * background task and applies them on the UI thread. It then rebuilds the additional commands and
 * refreshes property and CanExecute notifications.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Threading;
using NorveVia.Kis.UI.Backup.Models;
using NorveVia.Kis.UI.Backup.Models.Storages;
using NorveVia.Kis.UI.Backup.Models.Tasks;
using NorveVia.Kis.UI.Backup.Services;
using NorveVia.Kis.UI.Backup.Services.Storages;
using NorveVia.Kis.UI.Backup.Services.Tasks.Backup;
using NorveVia.Kis.UI.Backup.ViewModel.Common;
using NorveVia.Platform.NativeInterop.Eka.Backup;
using NorveVia.Platform.NativeInterop.Enums.TaskManager;
using NorveVia.UI.Core.Services.Drives;
using NorveVia.UI.Core.Statistic;
using NorveVia.UI.Framework.Extensions.Enumerables;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log.InterpolatedStringHandlers;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Framework.Threading.Executing;
using NorveVia.UI.Common;

namespace NorveVia.Kis.UI.Backup.ViewModel.Storages
{
    [UiEventStatistics]
    public abstract class BaseBackupStorageViewModel : BaseViewModel, IActivationAware
    {
        /// <summary>
        /// The raw delegate commands are kept so RaiseCanExecuteChanged can be called after each
        /// reload. The public properties expose them wrapped in BackupCommand with their action
        /// type.
        /// </summary>
        private readonly DelegateCommand _restoreDataCommand;
        private readonly DelegateCommand _renameStorageCommand;
        private readonly DelegateCommand _deleteStorageCommand;
        private readonly BackupTaskProvider _backupTaskProvider;
        /// <summary>
        /// May be null, in which case IsRenameAvailable is false and rename can never execute.
        /// </summary>
        private readonly Action<BaseBackupStorageViewModel> _renameStorageAction;
        private readonly BackupStorageInfoMonitor _backupStorageInfoMonitor;

        /// <summary>
        /// Every task in this collection has OnProfileStateChanged attached while the view model is
        /// active. Membership changes only through AddTask and RemoveTask.
        /// </summary>
        public ObservableCollection<BackupTask> BackupTasksOfStorage { get; } = new ObservableCollection<BackupTask>();

        /// <summary>
        /// Replaced as a whole on the UI thread after each reload and never edited in place. Its
        /// count decides which command MainCommand returns.
        /// </summary>
        private List<BackupInfoViewModel> _backups = new List<BackupInfoViewModel>();
        private ObservableCollection<BackupCommand> _additionalCommands = new ObservableCollection<BackupCommand>();

        /// <summary>
        /// The optional actions are captured by the command closures. A null deleteStorageAction
        /// makes the delete command non-executable rather than failing.
        /// </summary>
        protected BaseBackupStorageViewModel(Storage storage,
                                             IBackupViewNavigator backupNavigator,
                                             BackupTaskProvider backupTaskProvider,
                                             BackupStorageInfoMonitor backupStorageInfoMonitor,
                                             Action<BaseBackupStorageViewModel> renameStorageAction = default,
                                             Action<BaseBackupStorageViewModel> deleteStorageAction = default) : base("Backup")
        {
            _renameStorageAction    = renameStorageAction;
            BackupNavigator         = Guard.EnsureArgumentIsNotNull(backupNavigator, nameof(backupNavigator));
            _backupTaskProvider     = Guard.EnsureArgumentIsNotNull(backupTaskProvider, nameof(backupTaskProvider));
            _backupStorageInfoMonitor = Guard.EnsureArgumentIsNotNull(backupStorageInfoMonitor, nameof(backupStorageInfoMonitor));
            Storage                 = Guard.EnsureArgumentIsNotNull(storage, nameof(storage));
            StorageSpace            = new StorageSpaceViewModel(storage, _backupTaskProvider, BackupNavigator);

            // Restore is allowed only when no task of this storage is active and the storage
            // reports no error.
            _restoreDataCommand     = new DelegateCommand(RestoreDatа,
                                                          () => HasNoRunningTasks() && Storage.Error == BackupError.Ok);
            RestoreDataCommand      = new BackupCommand(BackupAction.RestoreDataStorage,
                                                        _restoreDataCommand);

            // The action is invoked without a null check. The can-execute predicate, through
            // IsRenameAvailable, requires a non-null action and a real storage.
            _renameStorageCommand   = new DelegateCommand(() => _renameStorageAction(this),
                                                          () => IsRenameAvailable && Storage.IsRealStorage());
            RenameStorageCommand    = new BackupCommand(BackupAction.RenameStorage,
                                                        _renameStorageCommand);

            _deleteStorageCommand   = new DelegateCommand(() => deleteStorageAction?.Invoke(this),
                                                          () => HasNoRunningTasks() && deleteStorageAction != null);
            DeleteStorageCommand    = new BackupCommand(BackupAction.DeleteStorage,
                                                        _deleteStorageCommand);

            TraceInformation(".ctor");
        }

        public BackupCommand           RestoreDataCommand  { get; }
        public BackupCommand           RenameStorageCommand{ get; }
        public BackupCommand           DeleteStorageCommand{ get; }
        /// <summary>
        /// With zero backups this is the delete command; with one or more it is restore.
        /// UpdateAdditionalCommands then offers delete as an extra only when it is not already the
        /// main command.
        /// </summary>
        public BackupCommand           MainCommand         => HasBackups ? RestoreDataCommand : DeleteStorageCommand;

        /// <summary>
        /// The private setter swaps in a whole new collection and raises both dependent
        /// notifications, so HasAnyAdditionalCommands stays in step.
        /// </summary>
        public ObservableCollection<BackupCommand>  AdditionalCommands
        {
            get => _additionalCommands;
            private set
            {
                _additionalCommands = value;
                RaisePropertyChanged(nameof(AdditionalCommands));
                RaisePropertyChanged(nameof(HasAnyAdditionalCommands));
            }
        }

        public bool HasAnyAdditionalCommands    => AdditionalCommands.Any();

        public string          Id                  => Storage.StorageId;
        public string          RootFolder          => Storage.RootFolder;
        public string          Location            => Storage.Location;
        public StorageType     Type                => Storage.Type;
        /// <summary>
        /// The new name is written to Storage and applied through ApplyStorageInfo before the
        /// change is announced.
        /// </summary>
        public string          Name
        {
            get => Storage.Name;
            set
            {
                Storage.Name = value;
                Storage.ApplyStorageInfo();
                RaisePropertyChanged(nameof(Name));
            }
        }
        /// <summary>
        /// Recomputed on every read; its change notification is raised only from
        /// RaiseTaskPropertyChanged.
        /// </summary>
        public bool            HasRunningBackupTasks   => BackupTasksOfStorage.Any(task => task.IsActive);

        public int             BackupCount         => _backups.Count;
        public bool            HasBackups          => BackupCount > 0;
        public StorageSpaceViewModel StorageSpace  { get; }
        public bool            IsOnlineStorage     => Storage.IsOnlineStorage();
        public bool            IsActivatedOnlineStorage => Storage.IsRealStorage();
        public bool            IsFtpStorage        => Storage.IsFtpStorage();

        public Storage         Storage             { get; }

        /// <summary>
        /// Virtual so derived storage types can decide differently what counts as disconnected.
        /// </summary>
        public virtual bool IsNotConnected         => Storage.Error == BackupError.StoragePathInvalid;

        /// <summary>
        /// Online storages are never renameable, regardless of task state.
        /// </summary>
        public bool IsRenameAvailable              => HasNoRunningTasks() && !Storage.IsOnlineStorage() && _renameStorageAction != null;

        /// <summary>
        /// Existing tasks get their handler reattached because Deactivate detached it while leaving
        /// them in the collection. The final BackupTaskListChanged call resyncs tasks and backups
        /// at once. Calling Activate twice without Deactivate would attach every handler twice.
        /// </summary>
        public virtual void Activate()
        {
            Tracer.TraceMethodCall(nameof(Activate));

            _backupStorageInfoMonitor.RegisterObserver(Storage);
            StorageSpace.Activate();
            StorageSpace.PropertyChanged            += OnStorageSpacePropertyChanged;
            Storage.DataChanged                     += OnStorageDataChanged;
            _backupTaskProvider.BackupTaskListChanged += OnBackupTaskListChanged;
            foreach (var task in BackupTasksOfStorage)
            {
                task.ProfileStateChanged += OnProfileStateChanged;
            }
            BackupTaskListChanged();
        }

        public virtual void Deactivate()
        {
            Tracer.TraceMethodCall(nameof(Deactivate));

            // Mirrors Activate step by step so no event keeps this view model referenced after
            // deactivation.
            _backupStorageInfoMonitor.UnregisterObserver(Storage);
            StorageSpace.Deactivate();
            StorageSpace.PropertyChanged            -= OnStorageSpacePropertyChanged;
            Storage.DataChanged                     -= OnStorageDataChanged;
            _backupTaskProvider.BackupTaskListChanged -= OnBackupTaskListChanged;
            // Tasks stay in BackupTasksOfStorage, so the next Activate can reattach to the same
            // set.
            foreach (var task in BackupTasksOfStorage)
            {
                task.ProfileStateChanged -= OnProfileStateChanged;
            }
        }

        public override bool Equals(object obj)
        {
            if (obj == null || obj.GetType() != GetType())
            {
                return false;
            }

            var other = (BaseBackupStorageViewModel)obj;
            // Two view models are equal when the ids match ignoring case or the locations name the
            // same directory. Either match is enough, so the hash depends on the type only.
            return other.Id.Equals(Id, StringComparison.OrdinalIgnoreCase) || DirectoryNameComparer.Instance.Equals(other.Location, Location);
        }

        /// <summary>
        /// Because either an id match or a location match makes two instances equal, only the type
        /// is hashed. All instances of one type therefore share a bucket in hashed collections.
        /// </summary>
        public override int GetHashCode()   => GetType().GetHashCode();

        protected void TraceInformation(string message)
        {
            Tracer.TraceInformation($"{message}. Storage={Storage}");
        }
        
        protected IBackupViewNavigator BackupNavigator { get; }

        /// <summary>
        /// With several backups it opens the task list for the storage. With exactly one it opens
        /// file restore for that backup's name and id directly. With none it does nothing.
        /// </summary>
        private void RestoreDatа()
        {
            if (_backups.Count > 1)
            {
                BackupNavigator.ShowBackupTasksInStorage(Storage);
            }
            else if (_backups.Count == 1)
            {
                var backup = _backups[0];
                BackupNavigator.ShowRestoreFiles(new RestoreTaskInfo {
                                                                          Name = backup.Name,
                                                                          Id = backup.Id,
                                                                          Storage = Storage
                                                                      });
            }
        }

        private void OnBackupTaskListChanged(object sender, EventArgs args) => BackupTaskListChanged();

        private void BackupTaskListChanged()
        {
            TraceInformation("Backup task collection was changed");

            // Dummy storages are neither synced nor reloaded, so their backup count stays zero.
            if (Storage.IsDummyStorage())
            {
                TraceInformation("Cancel to handle, storage is dummy");
                return;
            }

            // The filter query runs on the calling thread; only the diff and the collection edits
            // are marshalled to the UI thread.
            var backupTasks = _backupTaskProvider.Filters.AvailableTasksOfStorage(this.Storage.StorageId);
            TraceInformation($"Number of available tasks = {backupTasks.Count}");
            
            InUiAsync(() =>
            {
                // Diffing uses TaskComparer in both directions. For example, current {A, B} and
                // provider {B, C} adds C and removes A, leaving B and its handler untouched.
                var tasksToAdd = backupTasks
                                .OfType<BackupTask>()
                                .Except<BackupTask>(BackupTasksOfStorage, TaskComparer.Instance).ToArray();
                var tasksToRemove = BackupTasksOfStorage
                                   .OfType<BackupTask>()
                                   .Except<BackupTask>(backupTasks, TaskComparer.Instance).ToArray();
                tasksToAdd.ForEach(task => AddTask(task));
                tasksToRemove.ForEach(task => RemoveTask(task));
            }).ContinueWith(_ => UpdateBackupsAsync());
        }

        private void AddTask(BackupTask task)
        {
            task.ProfileStateChanged += OnProfileStateChanged;
            BackupTasksOfStorage.Add(task);
        }

        private void RemoveTask(BackupTask task)
        {
            task.ProfileStateChanged -= OnProfileStateChanged;
            BackupTasksOfStorage.Remove(task);
        }
        
        private void OnStorageDataChanged(object sender, EventArgs args)
        {
            TraceInformation("Storage data was changed");

            // Names and paths are re-announced only after the backups are reloaded, so the UI
            // refreshes everything in one pass.
            UpdateBackupsAsync()
               .ContinueOnUi(() =>
               {
                   RaisePropertyChanged(nameof(Name));
                   RaisePropertyChanged(nameof(RootFolder));
                   RaisePropertyChanged(nameof(Location));
                   RaisePropertyChanged(nameof(IsNotConnected));
               },
               DispatcherPriority.Normal,
               true);
        }
        
        private void OnProfileStateChanged(string profileName, ProfileState oldState, ProfileState newState)
        {
            TraceInformation("Profile state was changed");
            // Any profile state change triggers a full reload, which also refreshes running-task
            // dependent commands.
            UpdateBackupsAsync();
        }
        
        /// <summary>
        /// Called after every reload so command availability reflects both the current task states
        /// and the backup count.
        /// </summary>
        private void RaiseTaskPropertyChanged()
        {
            RaisePropertyChanged(nameof(HasRunningBackupTasks));
            RaisePropertyChanged(nameof(IsRenameAvailable));
            RaisePropertyChanged(nameof(MainCommand));
            _restoreDataCommand.RaiseCanExecuteChanged();
            _renameStorageCommand.RaiseCanExecuteChanged();
            _deleteStorageCommand.RaiseCanExecuteChanged();
        }

        /// <summary>
        /// Storage.GetEkaBackupTasks runs on a thread-pool task, and the results become view models
        /// on the UI thread. _backups must be replaced before UpdateAdditionalCommands, because
        /// MainCommand reads BackupCount through HasBackups.
        /// </summary>
        private Task UpdateBackupsAsync()
            => Task.Factory
                   .StartNew(Storage.GetEkaBackupTasks)
                   .ContinueOnUi(backups =>
                   {
                       _backups = backups.Select(backup => new BackupInfoViewModel(backup.Id, backup.Name))
                                         .ToList();
                       TraceInformation($"Update backups of storage. Backups count = {BackupCount}");

                       RaisePropertyChanged(nameof(BackupCount));
                       RaisePropertyChanged(nameof(HasBackups));

                       UpdateAdditionalCommands();
                       RaiseTaskPropertyChanged();
                   });

        private bool HasNoRunningTasks() => !HasRunningBackupTasks;

        /// <summary>
        /// It builds a fresh collection each time and assigns it through the setter, which raises
        /// both notifications. Example: with backups present and cleanup available, it holds delete
        /// and clear.
        /// </summary>
        private void UpdateAdditionalCommands()
        {
            var additionalCommands = new ObservableCollection<BackupCommand>();
            if (MainCommand.Type != BackupAction.DeleteStorage)
            {
                additionalCommands.Add(DeleteStorageCommand);
            }
            if (StorageSpace.IsCleanupAvailable)
            {
                additionalCommands.Add(StorageSpace.ClearStorageCommand);
            }
            AdditionalCommands = additionalCommands;
        }

        /// <summary>
        /// A storage space change can toggle cleanup availability, so the additional commands are
        /// rebuilt before StorageSpace is re-announced.
        /// </summary>
        private void OnStorageSpacePropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            TraceInformation("Storage space was changed");
            UpdateAdditionalCommands();
            RaisePropertyChanged(nameof(StorageSpace));
        }
    }
}
