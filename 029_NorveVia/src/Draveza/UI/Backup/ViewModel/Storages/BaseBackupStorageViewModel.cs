/*
 * Presents one backup storage to the UI: its data, the backups found in it, the backup tasks that
 * target it, and the restore, rename and delete commands. Activate subscribes to the storage
 * monitor, the storage space, the storage's data events, the task list and each held task, then
 * synchronises the task list; Deactivate detaches the same handlers, so the two calls belong in
 * pairs. A task-list change, a storage data change or a task profile state change each end in
 * UpdateBackupsAsync. That method reads the backups off the UI thread, then on the UI thread
 * replaces the backup list, rebuilds the additional commands and raises property and can-execute
 * notifications.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using NorveVia.Kis.UI.Backup.Models;
using NorveVia.Kis.UI.Backup.Models.Storages;
using NorveVia.Kis.UI.Backup.Models.Tasks;
using NorveVia.Kis.UI.Backup.Services;
using NorveVia.Kis.UI.Backup.Services.Storages;
using NorveVia.Kis.UI.Backup.Services.Tasks.Backup;
using NorveVia.Kis.UI.Backup.ViewModel.Common;
using NorveVia.Platform.NativeInterop.Eka.Backup;
using NorveVia.UI.Core;
using NorveVia.UI.Core.Services.Drives;
using NorveVia.UI.Core.Statistic;
using NorveVia.UI.Framework.Extensions.Enumerables;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log.InterpolatedStringHandlers;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Framework.Threading;
using NorveVia.UI.Framework.Threading.Executing;
using NorveVia.UI.Framework.Threading.Tasks;
using NorveVia.UI.Common;


namespace NorveVia.Kis.UI.Backup.ViewModel.Storages
{
    [UiEventStatistics]
    public abstract class BaseBackupStorageViewModel : BaseViewModel, IActivationAware
    {
        private readonly IBackupViewLauncher _viewLauncher;
        private readonly BackupTaskProvider _backupTaskProvider;

        private readonly Action<BaseBackupStorageViewModel> _renameStorageAction;
        private readonly DelegateCommand _restoreDataCommand;
        private readonly DelegateCommand _renameStorageCommand;
        private readonly DelegateCommand _deleteStorageCommand;

        private readonly BackupStorageInfoMonitor _backupStorageInfoMonitor;
        /// <summary>
        /// Replaced as a whole in UpdateBackupsAsync on the UI thread rather than changed in place;
        /// BackupCount, HasBackups, MainCommand and the restore command all read it.
        /// </summary>
        private List<BackupInfoViewModel> _backups = [];

        /// <summary>
        /// Items are added and removed only through AddTask and RemoveTask, inside the UI-thread
        /// step of BackupTaskListChanged.
        /// </summary>
        public ObservableCollection<BackupTask> BackupTasksOfStorage { get; } = [];

        /// <summary>
        /// Swapped for a new collection on each rebuild, so bindings learn of the change through
        /// the property notification, not through collection events.
        /// </summary>
        private ObservableCollection<BackupCommand> _additionalCommands = [];

        protected BaseBackupStorageViewModel(Storage storage,
            IBackupViewLauncher viewLauncher,
            BackupTaskProvider backupTaskProvider,
            BackupStorageInfoMonitor backupStorageInfoMonitor,
            Action<BaseBackupStorageViewModel> renameStorageAction = null,
            Action<BaseBackupStorageViewModel> deleteStorageAction = null)
            : base("Backup")
        {
            _renameStorageAction = renameStorageAction;
            _viewLauncher = viewLauncher.EnsureArgumentIsNotNull("viewLauncher");
            _backupTaskProvider = backupTaskProvider.EnsureArgumentIsNotNull("backupTaskProvider");
            _backupStorageInfoMonitor = backupStorageInfoMonitor.EnsureArgumentIsNotNull("backupStorageInfoMonitor");
            Storage = storage.EnsureArgumentIsNotNull("storage");
            StorageSpace = new StorageSpaceViewModel(storage, _backupTaskProvider, viewLauncher);

            // Restore can run only while no task of this storage is active and the storage reports
            // no error; with zero backups it runs but does nothing.
            _restoreDataCommand = new DelegateCommand(RestoreDatа, () => HasNoRunningTasks() && Storage.Error == BackupError.Ok);
            RestoreDataCommand = new BackupCommand(BackupAction.RestoreDataStorage, _restoreDataCommand);
            // Rename is offered only when IsRenameAvailable holds, which requires a rename
            // callback, and only for a storage that IsRealStorage accepts.
            _renameStorageCommand = new DelegateCommand(() => _renameStorageAction.Invoke(this), () => IsRenameAvailable && Storage.IsRealStorage());
            RenameStorageCommand = new BackupCommand(BackupAction.RenameStorage, _renameStorageCommand);
            // Delete needs a callback and no active task; without a callback the command stays
            // disabled.
            _deleteStorageCommand = new DelegateCommand(() => { deleteStorageAction?.Invoke(this); }, () => HasNoRunningTasks() && deleteStorageAction != null);
            DeleteStorageCommand = new BackupCommand(BackupAction.DeleteStorage, _deleteStorageCommand);

            TraceInformation(".ctor");
        }

        public BackupCommand RestoreDataCommand { get; }
        public BackupCommand RenameStorageCommand { get; }
        public BackupCommand DeleteStorageCommand { get; }
        /// <summary>
        /// The primary button restores when at least one backup exists and otherwise offers
        /// deletion; for example, BackupCount 0 makes Delete the main command.
        /// </summary>
        public BackupCommand MainCommand => HasBackups ? RestoreDataCommand : DeleteStorageCommand;
        public ObservableCollection<BackupCommand> AdditionalCommands
        {
            get => _additionalCommands;
            // HasAnyAdditionalCommands is derived from this collection, so both notifications are
            // raised together.
            private set
            {
                _additionalCommands = value;
                RaisePropertyChanged(nameof(AdditionalCommands));
                RaisePropertyChanged(nameof(HasAnyAdditionalCommands));
            }
        }

        public bool HasAnyAdditionalCommands => AdditionalCommands.Any();

        public string Id => Storage.StorageId;
        public string RootFolder => Storage.RootFolder;
        public string Location => Storage.Location;
        public StorageType Type => Storage.Type;

        public string Name 
        { 
            get => Storage.Name;
            // The new name is written to the storage and applied before listeners are told, so a
            // handler reading Name sees the applied value.
            set
            {
                Storage.Name = value;
                Storage.ApplyStorageInfo();
                RaisePropertyChanged(nameof(Name));
            }
        }

        public bool HasRunningBackupTasks => BackupTasksOfStorage.Any(task => task.IsActive);
        public int BackupCount => _backups.Count;
        public bool HasBackups => BackupCount > 0;
        public StorageSpaceViewModel StorageSpace { get; }
        public bool IsOnlineStorage => Storage.IsOnlineStorage();
        public bool IsActivatedOnlineStorage => Storage.IsRealStorage();
        public bool IsFtpStorage => Storage.IsFtpStorage();
        public Storage Storage { get; }
        /// <summary>
        /// True only for the StoragePathInvalid error; subclasses may widen this.
        /// </summary>
        public virtual bool IsNotConnected => Storage.Error == BackupError.StoragePathInvalid;
        public bool IsRenameAvailable => HasNoRunningTasks() && !Storage.IsOnlineStorage() && _renameStorageAction != null;

        /// <summary>
        /// The handlers on tasks already held are reattached here because Deactivate removed them.
        /// The final BackupTaskListChanged call picks up task changes made while this view model
        /// was inactive, when no list handler was attached.
        /// </summary>
        public virtual void Activate()
        {
            Tracer.TraceMethodCall();
            _backupStorageInfoMonitor.RegisterObserver(Storage);
            StorageSpace.Activate();
            StorageSpace.PropertyChanged += OnStorageSpacePropertyChanged;
            Storage.DataChanged += OnStorageDataChanged;
            _backupTaskProvider.BackupTaskListChanged += OnBackupTaskListChanged;
            foreach (var task in BackupTasksOfStorage)
            {
                task.ProfileStateChanged += OnProfileStateChanged;
            }
            BackupTaskListChanged();
        }

        public virtual void Deactivate()
        {
            Tracer.TraceMethodCall();
            _backupStorageInfoMonitor.UnregisterObserver(Storage);
            StorageSpace.Deactivate();
            StorageSpace.PropertyChanged -= OnStorageSpacePropertyChanged;
            Storage.DataChanged -= OnStorageDataChanged;
            _backupTaskProvider.BackupTaskListChanged -= OnBackupTaskListChanged;
            foreach (var task in BackupTasksOfStorage)
            {
                task.ProfileStateChanged -= OnProfileStateChanged;
            }
        }

        /// <summary>
        /// Instances are equal when they have the same runtime type and either their ids match
        /// ignoring case or their locations match under DirectoryNameComparer. For example, two
        /// local storages with different ids but the same folder compare equal.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj == null || obj.GetType() != GetType())
            {
                return false;
            }

            var viewModel = (BaseBackupStorageViewModel)obj;
            return viewModel.Id.Equals(Id, StringComparison.OrdinalIgnoreCase) ||
                   DirectoryNameComparer.Instance.Equals(viewModel.Location, Location);
        }

        /// <summary>
        /// Equality needs only one of id and location to match, so the hash depends on the type only.
        /// </summary>
        public override int GetHashCode() => GetType().GetHashCode();

        protected void TraceInformation(string message)
        {
            Tracer.TraceInformation($"{message}. Storage={Storage}");
        }

        /// <summary>
        /// More than one backup opens the view listing the storage's backup tasks, exactly one
        /// opens file restore for that backup, and zero does nothing.
        /// </summary>
        private void RestoreDatа()
        {
            if (_backups.Count > 1)
            {
                _viewLauncher.ShowBackupTasksInStorage(Storage);
            }
            else if (_backups.Count == 1)
            {
                var backupInfo = _backups[0];
                _viewLauncher.ShowRestoreFiles(new RestoreTaskInfo { Name = backupInfo.Name, Id = backupInfo.Id, Storage = Storage });
            }
        }

        private void OnBackupTaskListChanged(object sender, EventArgs args) => BackupTaskListChanged();

        /// <summary>
        /// A dummy storage never tracks tasks. Otherwise the available tasks are read on the
        /// calling thread, the difference is applied on the UI thread, and the backups are
        /// refreshed only after that UI step completes.
        /// </summary>
        private void BackupTaskListChanged()
        {
            TraceInformation("Backup task collection was changed");
            if (Storage.IsDummyStorage())
            {
                TraceInformation("Cancel to handle, storage is dummy");
                return;
            }

            var availableTasks = _backupTaskProvider.Filters.AvailableTasksOfStorage(Storage.StorageId);
            TraceInformation($"Number of available tasks = {availableTasks.Count}");

            Executers.InUiAsync(() =>
            {
                // Both differences are materialised with ToArray before any Add or Remove, because
                // Except over BackupTasksOfStorage is lazy and would otherwise enumerate the
                // collection while it changes. OfType keeps only BackupTask items.
                var addedTaskList = availableTasks.Except(BackupTasksOfStorage, TaskComparer.Instance).OfType<BackupTask>().ToArray();
                var removedTaskList = BackupTasksOfStorage.Except(availableTasks, TaskComparer.Instance).OfType<BackupTask>().ToArray();

                addedTaskList.ForEach(task => AddTask(task));
                removedTaskList.ForEach(task => RemoveTask(task));
            }, System.Windows.Threading.DispatcherPriority.Normal).ContinueWith(_ => UpdateBackupsAsync());
        }

        /// <summary>
        /// Each added task gets its handler attached here and detached in RemoveTask. Tasks still
        /// in the collection lose their handlers on Deactivate and get them back on Activate.
        /// </summary>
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

        /// <summary>
        /// The backups are refreshed first; the storage's displayed fields are re-announced on the
        /// UI thread once that refresh task finishes.
        /// </summary>
        private void OnStorageDataChanged(object sender, EventArgs args)
        {
            TraceInformation("Storage data was changed");

            UpdateBackupsAsync().ContinueOnUi(() =>
            {
                RaisePropertyChanged(nameof(Name));
                RaisePropertyChanged(nameof(RootFolder));
                RaisePropertyChanged(nameof(Location));
                RaisePropertyChanged(nameof(IsNotConnected));
            }, System.Windows.Threading.DispatcherPriority.Normal);
        }

        /// <summary>
        /// Any state change of any held task refreshes the backup list; the profile name and states
        /// are not used.
        /// </summary>
        private void OnProfileStateChanged(string profileName, Platform.NativeInterop.Enums.TaskManager.ProfileState oldState, Platform.NativeInterop.Enums.TaskManager.ProfileState newState)
        {
            TraceInformation("Profile state was changed");
            UpdateBackupsAsync();
        }

        /// <summary>
        /// Running-task state and backup count both feed these properties and the three commands'
        /// can-execute checks, so all are refreshed together.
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
        /// GetEkaBackupTasks runs on a thread-pool task and the result is applied on the UI thread.
        /// _backups is replaced before UpdateAdditionalCommands runs because MainCommand, which
        /// that method reads, depends on HasBackups.
        /// </summary>
        private Task UpdateBackupsAsync() =>
            Task.Factory.StartNew(Storage.GetEkaBackupTasks).ContinueOnUi(backups =>
            {
                _backups = backups.Select(backup => new BackupInfoViewModel(backup.Id, backup.Name)).ToList();
                TraceInformation($"Update backups of storage. Backups count = {BackupCount}");
                RaisePropertyChanged(nameof(BackupCount));
                RaisePropertyChanged(nameof(HasBackups));
                UpdateAdditionalCommands();
                RaiseTaskPropertyChanged();
            }, System.Windows.Threading.DispatcherPriority.Normal);

        private bool HasNoRunningTasks() => !HasRunningBackupTasks;

        /// <summary>
        /// Delete is listed here only when it is not already the main command, and the
        /// storage-space clear command is listed only when cleanup is available. For example, 2
        /// backups plus available cleanup give Delete and Clear, while 0 backups and no cleanup
        /// give an empty list.
        /// </summary>
        private void UpdateAdditionalCommands()
        {
            var commandCollection = new ObservableCollection<BackupCommand>();
            if (MainCommand.Type != BackupAction.DeleteStorage)
            {
                commandCollection.Add(DeleteStorageCommand);
            }

            if (StorageSpace.IsCleanupAvailable)
            {
                commandCollection.Add(StorageSpace.ClearStorageCommand);
            }

            AdditionalCommands = commandCollection;
        }

        /// <summary>
        /// A storage-space change can switch IsCleanupAvailable, so the additional commands are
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
