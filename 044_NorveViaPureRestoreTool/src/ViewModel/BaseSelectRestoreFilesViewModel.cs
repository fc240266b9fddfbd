/*
 * Base view model for choosing files to restore from a backup. It opens a storage, reads the
 * snapshot dates of one backup, loads the file tree of the selected snapshot, and passes the
 * chosen node ids to the restore task manager before opening a destination or versions view.
 * Background work is queued through StartNewTask, so each action starts only after the last
 * started task has finished. Results are then published on the UI thread through State, LastError
 * and the file list view model. Setting SelectedSnapshot starts a file list refresh, so loading
 * snapshots also loads the files of the last snapshot. The current SnapshotViewAdapter is shared
 * by file loading, SortFilter and every RestoreFileInfo, and it is disposed on close or when it is
 * replaced.
 */
using System.Collections.Concurrent;
using System.Collections.ObjectModel;
using System.Windows.Input;
using NorveVia.Kis.UI.Backup.Services.Tasks.Restore;
using NorveVia.Kis.UI.Backup.ViewModel.Restore;
using NorveVia.Pure.RestoreTool.Common.Log;
using NorveVia.Pure.RestoreTool.Services;
using NorveVia.UI.Core.RelayCommand;
using NorveVia.UI.Framework;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.IoC;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Framework.Threading.Executing;
using NorveVia.Platform.NativeInterop.Eka.Backup;
using DspatcherPriority = System.Windows.Threading.DispatcherPriority;
using ResultCode = NorveVia.Platform.NativeInterop.Eka.ResultCode;
using Storage = NorveVia.Platform.NativeInterop.Eka.Backup.IStorage;
using TreeItemViewModel = NorveVia.Kis.UI.Backup.ViewModel.Restore.FilesTree.TreeItemViewModel;
using RestoreFileInfo = NorveVia.Pure.RestoreTool.Services.RestoreFileInfo;
using SnapshotViewAdapter = NorveVia.Pure.RestoreTool.Services.SnapshotViewAdapter;

namespace NorveVia.Pure.RestoreTool.ViewModel;

/// <summary>
/// Subclasses drive the flow through the protected open, load and close methods and the task
/// helpers. The factory receives this instance, so the file list can call back into SortFilter.
/// </summary>
public abstract class BaseSelectRestoreFilesViewModel : BaseViewModel, ISortFilter
{
    /// <summary>
    /// Both an explicit restore and any load count as busy for IsInProgressState.
    /// </summary>
    private static readonly HashSet<SelectRestoreFilesViewModelState> _inProgressStates = new()
    {
        SelectRestoreFilesViewModelState.InProgress,
        SelectRestoreFilesViewModelState.Loading
    };

    /// <summary>
    /// Set by the background open task after the UI update, and cleared when closing starts. The
    /// queued load steps check it and report OpenStorageFailed when it is false.
    /// </summary>
    private bool _isStorageOpened;
    /// <summary>
    /// Tail of the task chain. Each new action is appended as a continuation of it, so background
    /// steps run one at a time in the order they were called.
    /// </summary>
    private Task _lastStartedTask;

    private string _backupName;

    /// <summary>
    /// Holds every file of the selected snapshot, even when the tree is too large to show. Restore
    /// selection, HasManyFiles and SortFilter read it.
    /// </summary>
    private List<RestoreFileInfo> _fileList = [];

    private SelectRestoreFilesError _lastError = SelectRestoreFilesError.NoError;

    private ObservableCollection<DateTime> _snapshotList = [];

    private SelectRestoreFilesViewModelState _state = SelectRestoreFilesViewModelState.Loading;

    private StorageInfo _storageInfo;

    private DateTime _selectedSnapshot;

    private RestoreFilesViewModel _restoreFilesViewModel;
    private SnapshotViewAdapter _currentSnapshotView;

    private readonly IBackupViewLauncher _viewLauncher;
    private readonly IStorageManager _storageManager;
    private readonly RestoreTaskManager _restoreTaskManager;

    private readonly RestoreFilesViewModelsFactory _viewModelsFactory;
    /// <summary>
    /// From 1,500,001 files upward the tree view model is built empty, while _fileList keeps every
    /// entry and HasManyFiles turns true.
    /// </summary>
    private const int MaxVisibleFiles = 1500000;

    protected BaseSelectRestoreFilesViewModel(IBackupViewLauncher viewLauncher, IStorageManager storageManager,
        RestoreTaskManager restoreTaskManager, IUnityContainer container)
        : base(TraceComponents.Restore)
    {
        _viewLauncher = Guard.EnsureArgumentIsNotNull(viewLauncher);
        _storageManager = Guard.EnsureArgumentIsNotNull(storageManager);
        _restoreTaskManager = Guard.EnsureArgumentIsNotNull(restoreTaskManager);

        Guard.ArgumentIsNotNull(container);

        // Restore is enabled only while at least one file is checked and also accepted by the list
        // view model. SetRestoreFilesViewModel re-raises CanExecuteChanged whenever the list is
        // replaced.
        RestoreSelectedFilesCommand = new RelayCommand(RestoreSelectedFilesAsync, IsAnyFileIncludedInRestoreList);
        // The versions, preview and latest-version commands accept only file items, never
        // directories or null.
        ShowFileVersionsCommand = new RelayCommand<TreeItemViewModel>(ShowFileVersions, static model => model != null && !model.IsDirectory);
        OpenFilePreviewCommand = new RelayCommand<TreeItemViewModel>(OpenFilePreview, static model => model is { IsDirectory: false });
        RestoreLastestVersionCommand = new RelayCommand<TreeItemViewModel>(RestoreLastestFileVersion, static model => model is { IsDirectory: false });
        ReloadCommand = new DelegateCommand(ReloadData);

        // An empty list view model is created up front so bindings have a target before any
        // storage is opened.
        _viewModelsFactory = new RestoreFilesViewModelsFactory(container, this);
        RestoreFilesViewModel = _viewModelsFactory.CreateViewModel(_fileList, true);
    }

    public SelectRestoreFilesViewModelState State
    {
        get => _state;
        // CanSwitchViewMode, IsInProgressState and IsRestoreFilesLoaded are derived from State, so
        // their change events are raised together with it.
        protected set
        {
            _state = value;
            Tracer.TraceInformation($"State changed: [{_state}]");
            RaisePropertyChanged(nameof(State));
            RaisePropertyChanged(nameof(CanSwitchViewMode));
            RaisePropertyChanged(nameof(IsInProgressState));
            RaisePropertyChanged(nameof(IsRestoreFilesLoaded));
        }
    }

    public bool IsRestoreFilesLoaded => State == SelectRestoreFilesViewModelState.Loaded;
    public bool IsInProgressState => _inProgressStates.Contains(_state);

    public SelectRestoreFilesError LastError
    {
        get => _lastError;
        private set
        {
            Tracer.TraceInformation($"LastError changed: [{value}]");
            _lastError = value;
            RaisePropertyChanged(nameof(LastError));
        }
    }

    public ICommand RestoreSelectedFilesCommand { get; }
    public ICommand ShowFileVersionsCommand { get; }
    public ICommand RestoreLastestVersionCommand { get; }
    public ICommand OpenFilePreviewCommand { get; }
    public ICommand ReloadCommand { get; }

    public string StorageId { get; private set; }

    /// <summary>
    /// The name stays empty until storage info has been read, and it is hidden again while the
    /// owner check has failed.
    /// </summary>
    public string StorageName => _storageInfo != null && _lastError != SelectRestoreFilesError.BackupOwnerCheckFailed
        ? _storageInfo.Name
        : string.Empty;

    public Storage Storage { get; private set; }
    public StorageInfo StorageInfo => _storageInfo;
    public string BackupId { get; private set; }

    public string BackupName
    {
        get => _backupName;
        set
        {
            _backupName = value;
            RaisePropertyChanged(nameof(BackupName));
        }
    }

    public ObservableCollection<DateTime> SnapshotList
    {
        get => _snapshotList;
        private set
        {
            _snapshotList = value;
            RaisePropertyChanged(nameof(SnapshotList));
        }
    }

    public DateTime SelectedSnapshot
    {
        get => _selectedSnapshot;
        set
        {
            _selectedSnapshot = value;
            RaisePropertyChanged(nameof(SelectedSnapshot));
            // Every assignment starts a refresh, including default. Default builds an empty list
            // synchronously and touches no storage.
            RefreshCurrentSnapshotFileListAsync();
        }
    }

    public RestoreFilesViewModel RestoreFilesViewModel
    {
        get => _restoreFilesViewModel;
        private set
        {
            _restoreFilesViewModel = value;
            RaisePropertyChanged(nameof(RestoreFilesViewModel));
        }
    }

    public bool HasDeletedFiles { get; private set; }

    /// <summary>
    /// True only when the child view model supports switching and the files are fully loaded.
    /// </summary>
    public bool CanSwitchViewMode => (RestoreFilesViewModel?.CanSwitchViewMode ?? false) && State == SelectRestoreFilesViewModelState.Loaded;

    public bool HasManyFiles => _fileList.Count > MaxVisibleFiles;

    public ISet<long> SortFilter(string nameFilter, string extensionsFilter, bool includeDeleted, SortColumn sortColumn, SortOrder sortOrder)
    {
        // With no snapshot view yet, filteredIds is null and is handed on unchanged.
        var filteredIds = _currentSnapshotView?.SortFilter(nameFilter, extensionsFilter, includeDeleted);
        return BackupCrutches.FilterDeletedFolders(includeDeleted, _fileList, filteredIds);
    }

    protected Task OpenStorageAsync(string storageId)
    {
        // The snapshot list and selection are reset on the calling thread first. Setting
        // SelectedSnapshot to default swaps in an empty file list at once.
        State = SelectRestoreFilesViewModelState.Loading;
        SnapshotList = new ObservableCollection<DateTime>();
        SelectedSnapshot = default;

        return StartNewTask(() =>
        {
            ResultCode result = OpenStorage(storageId);

            SelectRestoreFilesViewModelState newState =
                result == ResultCode.sOk ? SelectRestoreFilesViewModelState.Ready : SelectRestoreFilesViewModelState.Error;

            // The state and error are published synchronously on the UI thread before the opened
            // flag is set. For example, sOk yields Ready and any other code yields Error.
            Executers.InUiSync(() =>
            {
                State = newState;
                LastError = result.ToSelectRestoreFilesError();
                RaisePropertyChanged(nameof(StorageName));
                RaisePropertyChanged(nameof(StorageInfo));
                RaisePropertyChanged(nameof(Storage));
            });

            _isStorageOpened = true;
        });
    }

    protected void CloseStorageAsync()
    {
        // This check runs on the caller's thread, so Storage must already have been obtained by
        // OpenStorage.
        Guard.ArgumentIsNotNull(Storage);
        StartNewTask(() =>
        {
            Tracer.TraceInformation($"Backup: Close storage {StorageId}");

            _isStorageOpened = false;
            // The field is written directly so the SelectedSnapshot setter does not start another
            // refresh.
            _selectedSnapshot = default;

            // The adapter is disposed before the file list is cleared, because its RestoreFileInfo
            // entries refer to it.
            _currentSnapshotView?.Dispose();
            _currentSnapshotView = null;

            // The bound list view model and the file list are cleared on the UI thread.
            Executers.InUiSync(() =>
            {
                RestoreFilesViewModel?.Reset();
                RestoreFilesViewModel = null;
                _fileList.Clear();
            });

            // A failed close is only logged and does not change State.
            var result = Storage.Close();
            if (!result)
            {
                Tracer.TraceInformation("Backup: Closing the storage was an error");
            }
        });
    }

    protected virtual ResultCode OpenStorage(string storageId, bool shouldAlwaysAskPassword = true)
    {
        Tracer.TraceInformation($"Backup: Open storage {StorageId}");

        StorageId = storageId;

        Storage = _storageManager.GetStorage(storageId);
        // Storage info is read first, and opening is tried only if that succeeds. The first
        // failing code is the one returned.
        var result = Storage.GetStorageInfo(out _storageInfo);
        Tracer.TraceInformation($"Open storage: GetStorageInfo {_storageInfo?.Guid} with location {_storageInfo?.RootFolder} and type {_storageInfo?.StorageType}");

        if (result == ResultCode.sOk)
        {
            // The default path opens with a password check. Passing false uses a plain Open.
            result = shouldAlwaysAskPassword ? Storage.OpenWithPasswordCheck() : Storage.Open();
        }

        return result;
    }

    protected void LoadSnapshotsFromBackupAsync(string backupId, string backupName)
    {
        // Requires an earlier OpenStorage to have set Storage and _storageInfo. The load itself is
        // then queued by LoadSnapshotsAsync.
        Guard.ArgumentIsNotNullOrWhiteSpace(backupId);
        Guard.IsNotNull(Storage, "_storage must be not null.");
        Guard.IsNotNull(_storageInfo, "_storageInfo must be not null.");

        BackupId = backupId;
        BackupName = backupName;

        LoadSnapshotsAsync();
    }

    protected Task StartNewTask(Action asyncAction)
    {
        // Example: if task A is still running, B becomes A's continuation, and a later C continues
        // B. A plain ContinueWith runs even when the earlier task faulted. The new tail is
        // returned.
        return _lastStartedTask = _lastStartedTask is { IsCompleted: false }
            ? _lastStartedTask.ContinueWith(_ => asyncAction())
            : Task.Factory.StartNew(asyncAction);
    }

    /// <summary>
    /// The action is dispatched to the UI thread only once the earlier queued work has finished.
    /// </summary>
    protected Task StartNewTaskInUiThread(Action asyncAction) => StartNewTask(() => InUiAsync(asyncAction));

    private void ReloadData()
    {
        Tracer.TraceInformation($"Reload data of [{StorageId}] storage");

        // Close and open are queued in order, and the snapshot load is queued after them. Its
        // State and LastError check therefore sees the outcome of the reopen.
        CloseStorageAsync();
        OpenStorageAsync(StorageId);
        StartNewTaskInUiThread(LoadSnapshotsAsync);
    }

    private void ShowFileVersions(TreeItemViewModel fileItem)
    {
        Guard.ArgumentIsNotNull(fileItem);

        var path = fileItem.FullPath;
        long[] ids = [fileItem.NodeId];
        // Builds a restore task for this single node in the selected snapshot. The versions view
        // gets its profile name and the file path.
        var restoreTask = _restoreTaskManager.CreateRestoreTask(BackupId, _backupName, StorageId, _selectedSnapshot, ids);
        _viewLauncher.ShowRestoreFileVersions(restoreTask.ProfileName, path);
    }

    private void OpenFilePreview(TreeItemViewModel fileItem)
    {
        Guard.ArgumentIsNotNull(fileItem);

        var path = fileItem.FullPath;
        // The preview uses the currently selected snapshot.
        FilePreviewLauncher.OpenFilePreview(Storage, BackupId, path, SelectedSnapshot);
    }

    private void RestoreLastestFileVersion(TreeItemViewModel fileItem)
    {
        Guard.ArgumentIsNotNull(fileItem);

        long[] ids = [fileItem.NodeId];
        // Uses the last entry of SnapshotList, which is also the entry selected after loading,
        // whatever snapshot is selected now.
        var restoreTask = _restoreTaskManager.CreateRestoreTask(BackupId, _backupName, StorageId, SnapshotList.Last(), ids);
        _viewLauncher.ShowSelectRestoreDestination(restoreTask.ProfileName);
    }

    private void RestoreSelectedFilesAsync()
    {
        // Set synchronously so the UI shows progress before the queued work starts.
        State = SelectRestoreFilesViewModelState.InProgress;
        StartNewTask(() =>
        {
            var newState = SelectRestoreFilesViewModelState.Loaded;
            var lastError = SelectRestoreFilesError.NoError;

            try
            {
                // The id sequence is lazy and is enumerated by CreateRestoreTask on the background
                // thread. Only files both checked and accepted by the list are included.
                var restoreTask = _restoreTaskManager.CreateRestoreTask(BackupId, _backupName, StorageId, _selectedSnapshot,
                    _fileList.Where(IsFileIncludedInRestoreList).Select(static f => f.NodeId));

                _viewLauncher.ShowSelectRestoreDestination(restoreTask.ProfileName);
            }
            catch (Exception ex)
            {
                // Any failure becomes Error with OpenRestoreSelectedDestinationFailed. Success
                // returns to Loaded with NoError.
                Tracer.TraceError($"RestoreSelectedFiles exception: {ex}");
                newState = SelectRestoreFilesViewModelState.Error;
                lastError = SelectRestoreFilesError.OpenRestoreSelectedDestinationFailed;
            }
            finally
            {
                // The change events are raised on the UI thread.
                InUiAsync(() =>
                {
                    State = newState;
                    LastError = lastError;
                });
            }
        });
    }

    /// <summary>
    /// A failing code gives Error plus the mapped error. Success with zero snapshots gives NoData,
    /// and otherwise SnapshotsLoaded. Null is never returned.
    /// </summary>
    private IEnumerable<DateTime> LoadSnapshotsFromStorage(out SelectRestoreFilesViewModelState newState, out SelectRestoreFilesError lastError)
    {
        Guard.IsNotNull(Storage, "Storage must be not null.");
        Guard.IsNotNull(BackupId, "BackupId must be not null.");

        Tracer.TraceInformation($"Reading snapshots for {BackupId}");
        newState = SelectRestoreFilesViewModelState.SnapshotsLoaded;
        lastError = SelectRestoreFilesError.NoError;

        var resultCode = Storage.GetSnapshots(BackupId, out var snapshots);
        // The count is logged before the result code is checked; a missing list counts as zero.
        Tracer.TraceInformation($"{snapshots?.Count ?? 0} snapshots");

        if (resultCode != ResultCode.sOk)
        {
            lastError = resultCode.ToSelectRestoreFilesError();
        }
        else if (snapshots.Count == 0)
        {
            newState = SelectRestoreFilesViewModelState.NoData;
        }

        // Any mapped error forces Error, whatever state was chosen before.
        if (lastError != SelectRestoreFilesError.NoError)
        {
            newState = SelectRestoreFilesViewModelState.Error;
        }
        return snapshots ?? Enumerable.Empty<DateTime>();
    }

    private void LoadSnapshotsAsync()
    {
        // Skips loading after a failed step so the earlier error is not overwritten.
        if (State == SelectRestoreFilesViewModelState.Error || LastError != SelectRestoreFilesError.NoError)
        {
            Tracer.TraceInformation($"Skipping LoadSnapshotsAsync State:{State} LastError:{LastError}");
            return;
        }

        State = SelectRestoreFilesViewModelState.Loading;
        StartNewTask(() =>
        {
            if (!_isStorageOpened)
            {
                InUiAsync(() =>
                {
                    LastError = SelectRestoreFilesError.OpenStorageFailed;
                    State = SelectRestoreFilesViewModelState.Error;
                });
                return;
            }

            var snapshots = LoadSnapshotsFromStorage(out var newState, out var lastError);

            InUiAsync(() =>
            {
                State = newState;
                LastError = lastError;
                SnapshotList = new ObservableCollection<DateTime>(snapshots);
                // Selecting the last date, or default when there is none, starts
                // RefreshCurrentSnapshotFileListAsync. The newest snapshot's files therefore load
                // next.
                SelectedSnapshot = SnapshotList.LastOrDefault();
            });
        });
    }

    private void SetRestoreFilesViewModel(List<RestoreFileInfo> filesList, RestoreFilesViewModel restoreFilesViewModel)
    {
        // The previous list view model is reset before it is replaced.
        RestoreFilesViewModel?.Reset();
        _fileList = filesList;
        RestoreFilesViewModel = restoreFilesViewModel;

        // HasDeletedFiles was set on the background thread without a change event, so it is
        // announced here on the UI thread.
        RaisePropertyChanged(nameof(HasDeletedFiles));
        RaisePropertyChanged(nameof(HasManyFiles));
        ((RelayCommand)RestoreSelectedFilesCommand).RaiseCanExecuteChanged();
    }

    private void RefreshCurrentSnapshotFileListAsync()
    {
        // Default means no snapshot is selected. The empty list is built synchronously with no
        // storage access.
        if (_selectedSnapshot == default)
        {
            List<RestoreFileInfo> filesList = [];
            RestoreFilesViewModel viewModel = _viewModelsFactory.CreateViewModel(filesList, true);
            SetRestoreFilesViewModel(filesList, viewModel);
            return;
        }

        State = SelectRestoreFilesViewModelState.Loading;

        StartNewTask(() =>
        {
            if (!_isStorageOpened)
            {
                InUiAsync(() =>
                {
                    LastError = SelectRestoreFilesError.OpenStorageFailed;
                    State = SelectRestoreFilesViewModelState.Error;
                });
                return;
            }

            // The comparison marks the newest snapshot, and that flag is passed to the factory.
            var isLastSnapshotSelected = _selectedSnapshot == _snapshotList.LastOrDefault();

            var lastError = GetCurrentSnapshotFileList(out var restoreFileInfo);

            RestoreFilesViewModel viewModel;
            // Example: 1,600,000 entries give an empty tree, but SetRestoreFilesViewModel still
            // receives the full list, so HasManyFiles becomes true.
            if (restoreFileInfo.Count > MaxVisibleFiles)
            {
                Tracer.TraceWarning($"Too many files for visual restore - [{restoreFileInfo.Count}]");
                viewModel = _viewModelsFactory.CreateViewModel([], isLastSnapshotSelected);
            }
            else
            {
                viewModel = _viewModelsFactory.CreateViewModel(restoreFileInfo, isLastSnapshotSelected);
            }

            InUiAsync(() =>
            {
                SetRestoreFilesViewModel(restoreFileInfo, viewModel);
                LastError = lastError;
                // State follows the error. NoError gives Loaded and anything else gives Error.
                State = LastError == SelectRestoreFilesError.NoError ? SelectRestoreFilesViewModelState.Loaded : SelectRestoreFilesViewModelState.Error;
            });
        });
    }

    private SelectRestoreFilesError GetCurrentSnapshotFileList(out List<RestoreFileInfo> restoreFileInfo)
    {
        // Every early return leaves this list empty.
        restoreFileInfo = [];

        if (_selectedSnapshot == default)
        {
            return SelectRestoreFilesError.NoError;
        }

        // The earlier adapter is kept if getting the new view fails.
        var resultCode = Storage.GetSnapshotView(BackupId, _selectedSnapshot, out var snapshotView);
        if (resultCode != ResultCode.sOk)
        {
            return resultCode.ToSelectRestoreFilesError();
        }

        // The adapter is kept in a field because SortFilter and every RestoreFileInfo use it after
        // this method returns. Any earlier adapter is disposed before it is replaced here.
        _currentSnapshotView?.Dispose();
        _currentSnapshotView = new SnapshotViewAdapter(snapshotView);
        var isLastSnapshot = _selectedSnapshot == _snapshotList.LastOrDefault();

        var filesResult = _currentSnapshotView.GetFiles(out var fileTreeNodes, isLastSnapshot);
        if (filesResult != SelectRestoreFilesError.NoError)
        {
            return filesResult;
        }

        restoreFileInfo = fileTreeNodes.Select(item
            => new RestoreFileInfo(_currentSnapshotView, item)).ToList();

        // This is set on the background thread, and its change event is raised later in
        // SetRestoreFilesViewModel.
        HasDeletedFiles = fileTreeNodes.Any(q => q.IsDeleted);

        Tracer.TraceInformation(
            $"Storage {StorageId}, backup {BackupId}, snapshot {_selectedSnapshot}: {fileTreeNodes.Count} files");

        return SelectRestoreFilesError.NoError;
    }

    private bool IsAnyFileIncludedInRestoreList() => _fileList.Any(IsFileIncludedInRestoreList);
    /// <summary>
    /// With no list view model, nothing counts as included.
    /// </summary>
    private bool IsFileIncludedInRestoreList(RestoreFileInfo restoreFileInfo) =>
        restoreFileInfo.IsChecked && this.RestoreFilesViewModel?.ListViewModel.IsFileIncludedInRestoreList(restoreFileInfo) == true;
}
