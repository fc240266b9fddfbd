/*
 * Drives the page where the user picks a snapshot of a backup storage and selects files from it to
 * restore. OnNavigatedTo completes a TaskCompletionSource with the navigation context, and
 * OnLoaded waits on it to find the restore task. LoadData then opens storage access, reads the
 * snapshot list and selects its last entry, and setting SelectedSnapshot builds the file list and
 * a RestoreFilesViewModel for it. Background work is chained through StartNewTask so clearing,
 * loading and restore preparation run one after another, and each step posts its results and the
 * State/LastError pair back to the UI thread. Commands fill the shared RestoreTask and hand it to
 * the view launcher for versions, preview or destination choice.
 */
using NorveVia.Kis.UI.Backup.Services;
using NorveVia.Kis.UI.Backup.Services.Tasks;
using NorveVia.Kis.UI.Backup.Services.Tasks.Restore;
using NorveVia.Kis.UI.Backup.Models.Tasks;
using NorveVia.Kis.UI.Backup.Models;
using NorveVia.Kis.UI.Backup.ViewModel.Restore.FilesTree;
using NorveVia.Platform.NativeInterop.Eka.ProtectionStatistics.FeatureUsage;
using NorveVia.UI.Common.Statistic.UiEventStatistics.EventModifier;
using NorveVia.UI.Common.Statistic.UiEventStatistics;
using NorveVia.UI.Core.Statistic;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Framework.Threading;
using NorveVia.UI.Framework.Threading.Executing;
using Prism.Regions;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using NorveVia.Kis.UI.Backup.Models.Storages;
using NorveVia.Platform.NativeInterop.Eka.Backup;
using NorveVia.UI.Common.Navigation;
using NorveVia.UI.Core.RelayCommand;
using NorveVia.UI.Framework.Mvvm.Extensions;
using NorveVia.UI.Core.Statistic.CommandStatistics;
using RegionNavigationJournal = NorveVia.UI.Common.Navigation.RegionNavigationJournal;

namespace NorveVia.Kis.UI.Backup.ViewModel.Restore
{
    /// <summary>
    /// Implements ISortFilter so the view models made by the factory can filter through the current
    /// snapshot view. KeepAlive keeps this region instance until the observer reports
    /// UserAbandonedTask, which OnNavigatedFrom sets when the journal is going back.
    /// </summary>
    [UiEventStatistics]
    public sealed class SelectRestoreFilesViewModel
        : BaseViewModel
        , ISortFilter
        , IUiEventModifierForCommandClick
        , INavigationAware
        , IRegionMemberLifetime
    {
        /// <summary>
        /// Key under which the region context carries a RestoreTaskInfo. OnLoaded extracts it and
        /// then clears the region context.
        /// </summary>
        public const string RestoreTaskInfoParameter = "RestoreTaskInfo";
        /// <summary>
        /// Upper bound on files shown in the tree. For example, a snapshot with 1,500,001 files
        /// gets a child view model built from an empty list, while _fileList still holds all of
        /// them and HasManyFiles becomes true.
        /// </summary>
        private const int MaxVisibleFiles = 1500000;
        /// <summary>
        /// Backup id of a task requested from BackupTaskFactory when the provider had none.
        /// OnRestoreTaskAdded compares incoming tasks with it, ignoring case.
        /// </summary>
        private string _restoreTaskId;
        /// <summary>
        /// Tail of the background work chain that StartNewTask appends to.
        /// </summary>
        private Task? _lastStartedTask;

        public RestoreTask? RestoreTask { get; private set; }
        public Storage? Storage => RestoreTask?.Storage;

        /// <summary>
        /// States during which IsInProgressState is true.
        /// </summary>
        private static readonly HashSet<SelectRestoreFilesViewModelState> _inProgressStates = 
        [
            SelectRestoreFilesViewModelState.PreparingRestoreFilesList, 
            SelectRestoreFilesViewModelState.ReadingStorageData
        ];

        private ObservableCollection<DateTime> _snapshotList = [];
        private DateTime? _selectedSnapshot;
        private RestoreFilesViewModel? _restoreFilesViewModel;
        private List<RestoreFileInfo> _fileList = [];
        private SnapshotViewAdapter? _currentSnapshotView;
        /// <summary>
        /// Handle from Storage.StartAccess, kept so ClearData can dispose it.
        /// </summary>
        private OpenStorageStatus? _storageAccessHandle;
        private SelectRestoreFilesError _lastError = SelectRestoreFilesError.NoError;
        /// <summary>
        /// Set in OnNavigatedTo from the journal; LoadData passes its negation to StartAccess.
        /// </summary>
        private bool _isGoingBack;
        private SelectRestoreFilesViewModelState _state = SelectRestoreFilesViewModelState.ReadingStorageData;
        /// <summary>
        /// Completed in OnNavigatedTo and replaced in OnNavigatedFrom, so OnLoaded's continuation
        /// runs only once this visit's navigation context exists, whichever of Loaded and
        /// navigation comes first.
        /// </summary>
        private TaskCompletionSource<NavigationContext> _navigationTask = new TaskCompletionSource<NavigationContext>();
        /// <summary>
        /// OnLoaded clears it after scheduling a load; OnUnloaded sets it again because it has
        /// cleared the data.
        /// </summary>
        private bool _isNeedReload = true;

        private readonly IBackupViewLauncher _viewLauncher;
        private readonly RestoreFilesViewModelsFactory _viewModelsFactory;
        private readonly BackupTaskFactory _backupTaskFactory;
        private readonly RestoreTaskProvider _restoreTaskProvider;
        private readonly RestoreProcessStateObserver _restoreProcessStateObserver;
        private readonly RegionContextParametersRetriever _retriever;

        public SelectRestoreFilesViewModel(
            IBackupViewLauncher viewLauncher,
            BackupTaskFactory backupTaskFactory,
            RestoreTaskProvider restoreTaskProvider,
            RestoreProcessStateObserver restoreProcessStateObserver,
            RegionContextParametersRetriever retriever,
            Func<ISortFilter, RestoreFilesViewModelsFactory> restoreFilesViewModelsFactory) : base("Restore")
        {
            _viewLauncher = Guard.EnsureArgumentIsNotNull(viewLauncher);
            _restoreProcessStateObserver = Guard.EnsureArgumentIsNotNull(restoreProcessStateObserver);
            _retriever = Guard.EnsureArgumentIsNotNull(retriever);
            _backupTaskFactory = Guard.EnsureArgumentIsNotNull(backupTaskFactory);
            _restoreTaskProvider = Guard.EnsureArgumentIsNotNull(restoreTaskProvider);
            // The factory is created with this instance as its ISortFilter, so its view models
            // call back into SortFilter.
            _viewModelsFactory = Guard.EnsureArgumentIsNotNull(restoreFilesViewModelsFactory)(this);

            // Can-execute reads _fileList and the child view model; SetRestoreFilesViewModel
            // raises CanExecuteChanged whenever either changes.
            RestoreSelectedFilesCommand =
                new RelayCommand(RestoreSelectedFilesAsync, IsAnyFileIncludedInRestoreList);

            // The per-item commands are enabled only for items that are not directories.
            ShowFileVersionsCommand =
                new RelayCommand<TreeItemViewModel>(ShowFileVersions, IsFile);

            OpenFilePreviewCommand = new RelayCommand<TreeItemViewModel>(OpenFilePreview, IsFile);

            RestoreLastestVersionCommand =
                new RelayCommand<TreeItemViewModel>(RestoreLastestFileVersion, IsFile);

            ReloadCommand = new DelegateCommand(ReloadData);
            OnLoadedCommand = new DelegateCommand(OnLoaded);
            OnUnloadedCommand = new DelegateCommand(OnUnloaded);
        }

        public SelectRestoreFilesViewModelState State
        {
            get => _state;
            // The computed properties below derive from State, so their notifications are raised
            // with it.
            private set => SetProperty(ref _state, value, () =>
            {
                TraceInformation($"State changed: [{_state}]");
                RaisePropertyChanged(nameof(CanSwitchViewMode));
                RaisePropertyChanged(nameof(IsInProgressState));
                RaisePropertyChanged(nameof(IsRestoreFilesLoaded));
            });
        }

        public bool IsRestoreFilesLoaded => State is SelectRestoreFilesViewModelState.RestoreFilesLoaded;

        public bool IsInProgressState => _inProgressStates.Contains(State);

        public SelectRestoreFilesError LastError
        {
            get => _lastError;
            private set => SetProperty(ref _lastError, value, () => TraceInformation($"Last error changed: [{value}]"));
        }

        public void ForTestsOnly_SetState(SelectRestoreFilesViewModelState state) => State = state;

        public void ForTestsOnly_SetLastError(SelectRestoreFilesError lastError) => LastError = lastError;

        public ICommand RestoreSelectedFilesCommand { get; }

        public ICommand ShowFileVersionsCommand { get; }

        public ICommand RestoreLastestVersionCommand { get; }

        public ICommand OpenFilePreviewCommand { get; }

        public ICommand ReloadCommand { get; }

        public ICommand OnLoadedCommand { get; }

        public ICommand OnUnloadedCommand { get; }

        public ObservableCollection<DateTime> SnapshotList
        {
            get => _snapshotList;
            private set => SetProperty(ref _snapshotList, value);
        }

        public DateTime? SelectedSnapshot
        {
            get => _selectedSnapshot;
            set => SetProperty(ref _selectedSnapshot, value, RefreshCurrentSnapshotFileListAsync);
        }

        public RestoreFilesViewModel? RestoreFilesViewModel
        {
            get => _restoreFilesViewModel;
            private set => SetProperty(ref _restoreFilesViewModel, value);
        }

        public bool HasDeletedFiles { get; private set; }

        /// <summary>
        /// Requires both the child's permission and loaded files, so switching is off while
        /// reading, preparing or after an error.
        /// </summary>
        public bool CanSwitchViewMode => (RestoreFilesViewModel?.CanSwitchViewMode ?? false) && State is SelectRestoreFilesViewModelState.RestoreFilesLoaded;

        /// <summary>
        /// Counts the full file list, not what the tree shows.
        /// </summary>
        public bool HasManyFiles => (_fileList.Count > MaxVisibleFiles);

        /// <summary>
        /// Returning false lets the region drop this instance.
        /// </summary>
        bool IRegionMemberLifetime.KeepAlive =>
            !(_restoreProcessStateObserver.State == RestoreProcessState.UserAbandonedTask);

        public void OnNavigatedTo(NavigationContext navigationContext)
        {
            TraceInformation("Navigated to select restore files page");

            // Soft cast: any other journal type gives false.
            _isGoingBack = (navigationContext.NavigationService.Journal as RegionNavigationJournal)?.IsGoingBack == true;
            // TrySetResult keeps the first context if the source was already completed.
            _navigationTask.TrySetResult(navigationContext);

            _restoreProcessStateObserver.State = RestoreProcessState.UserIsSelectingData;

            // Subscribed here and removed in OnNavigatedFrom, so added tasks are handled only
            // while this page is navigated to.
            _restoreTaskProvider.RestoreTaskAdded += OnRestoreTaskAdded;
        }

        /// <summary>
        /// Navigation to this view always reuses this instance.
        /// </summary>
        public bool IsNavigationTarget(NavigationContext navigationContext) => true;

        public void OnNavigatedFrom(NavigationContext navigationContext)
        {
            TraceInformation("Navigated from select restore files page");
            // Hard cast: this code expects the region journal to be the NorveVia
            // RegionNavigationJournal, and throws otherwise. OnNavigatedTo uses a soft cast for
            // the same value.
            if (((RegionNavigationJournal)navigationContext.NavigationService.Journal).IsGoingBack)
            {
                _restoreProcessStateObserver.State = RestoreProcessState.UserAbandonedTask;
            }

            // A fresh source makes the next OnLoaded wait for the next OnNavigatedTo instead of
            // reusing this visit's context.
            _navigationTask = new TaskCompletionSource<NavigationContext>();

            _restoreTaskProvider.RestoreTaskAdded -= OnRestoreTaskAdded;
        }

        /// <summary>
        /// Adds the selected file count and size to the statistics event of the
        /// restore-selected-files command only; other commands pass through unchanged. The guard
        /// requires a child view model at that point.
        /// </summary>
        void IUiEventModifierForCommandClick.ModifyCommandClickEvent(CommandInfo command, UiEventBuilder builder)
        {
            if (ReferenceEquals(command.Command, RestoreSelectedFilesCommand))
            {
                Guard.IsNotNull(RestoreFilesViewModel, nameof(RestoreFilesViewModel));
                var selectedFilesSizeInfo = RestoreFilesViewModel.SelectedFilesSizeInfo;
                var newData = new SelectRestoreDataWindowNextData
                {
                    FilesCount = selectedFilesSizeInfo.SelectedFilesCount,
                    DataSize = selectedFilesSizeInfo.SelectedFilesSize
                };

                builder.SetData(newData);
            }
        }

        /// <summary>
        /// Filters the current snapshot view by name, extensions and deleted flag, then hands that
        /// set and the full file list to BackupCrutches.FilterDeletedFolders. Sort column and order
        /// are not used here; with no snapshot view yet, the set passed on is null.
        /// </summary>
        public ISet<long> SortFilter(string nameFilter, string extensionsFilter, bool includeDeleted, SortColumn sortColumn, SortOrder sortOrder)
        {
            var currentFilteredSet = _currentSnapshotView?.SortFilter(nameFilter, extensionsFilter, includeDeleted);
            return BackupCrutches.FilterDeletedFolders(includeDeleted, _fileList, currentFilteredSet);
        }

        private void OnLoaded()
        {
            TraceInformation("Select restore files page loaded");

            if (!_isNeedReload)
            {
                TraceInformation("Select restore files page reload not required");
                return;
            }

            // Runs on the UI thread once navigation data exists. With a parameter and a known
            // task, it loads at once; with a parameter but no task, it asks the factory to create
            // one and waits for RestoreTaskAdded; with no parameter, it reloads any task kept from
            // before.
            _navigationTask.Task.ContinueOnUi((navigationContext) =>
            {
                TraceInformation("Load data on navigation data set");

                var region = navigationContext.NavigationService.Region;

                if (_retriever.TryExtractParameter(RestoreTaskInfoParameter, out RestoreTaskInfo? restoreTaskInfo, region.Name))
                {
                    Guard.IsNotNull(restoreTaskInfo);
                    // Clearing the context makes a later OnLoaded without new navigation take the
                    // branch that reloads the existing RestoreTask.
                    region.Context = null;
                    RestoreTask = _restoreTaskProvider.GetTaskByBackupId(restoreTaskInfo.Id);
                    if (RestoreTask != null)
                    {
                        LoadData();
                    }
                    else
                    {
                        _restoreTaskId = _backupTaskFactory.CreateRestoreTask(restoreTaskInfo.Name, restoreTaskInfo.Id, restoreTaskInfo.Storage.StorageId);
                    }
                }
                else if (RestoreTask != null)
                {
                    LoadData();
                }
            });
            // Set before the continuation runs, so a second Loaded event in the meantime returns
            // early instead of attaching another continuation.
            _isNeedReload = false;
        }

        private void OnUnloaded()
        {
            TraceInformation("Select restore files page loaded unloaded");
            ClearData();
            _isNeedReload = true;
        }

        /// <summary>
        /// Serializes background work: it starts a new task when none is pending, otherwise
        /// continues the last one. So in ReloadData, clearing finishes before the load's background
        /// part starts. ContinueWith with default options runs even when the previous task faulted.
        /// </summary>
        private Task StartNewTask(Action asyncAction)
        {
            _lastStartedTask =
                _lastStartedTask == null || _lastStartedTask.IsCompleted
                    ? Task.Factory.StartNew(asyncAction)
                    : _lastStartedTask.ContinueWith(_ => asyncAction());

            return _lastStartedTask;
        }

        private void LoadData()
        {
            TraceInformation("Load data from storage");

            // Storage comes from RestoreTask, so a task must be set before loading.
            Guard.IsNotNull(Storage);

            State = SelectRestoreFilesViewModelState.ReadingStorageData;
            StartNewTask(() =>
            {
                SelectRestoreFilesViewModelState newState;
                SelectRestoreFilesError lastError;
                // Runs on the background chain; the argument is false when the page was reached by
                // going back.
                _storageAccessHandle = Storage.StartAccess(!_isGoingBack);
                if (_storageAccessHandle.ResultCode == Platform.NativeInterop.Eka.ResultCode.Eka_ResultOk)
                {
                    var snapshots = LoadSnapshotsFromStorage(out newState, out lastError);
                    TraceInformation("Loaded snapshots: [" + string.Join(", ", snapshots) + "]");
                    // SnapshotList is bound, so it is updated on the UI thread. Selecting its last
                    // entry goes through the SelectedSnapshot setter and starts
                    // RefreshCurrentSnapshotFileListAsync; an empty list selects null.
                    Executers.InUiAsync(() =>
                    {
                        ResetSnapshotList(snapshots);
                        SelectedSnapshot = SnapshotList.Count > 0 ? SnapshotList.Last() : (DateTime?)null;
                    });
                }
                else
                {
                    TraceInformation("Cannot load snapshots");
                    newState = SelectRestoreFilesViewModelState.StorageError;
                    lastError = _storageAccessHandle.ResultCode.ToSelectRestoreFilesError();
                    Executers.InUiAsync(() =>
                    {
                        ResetSnapshotList();
                        SelectedSnapshot = null;
                    });
                }

                // Applies the outcome on the UI thread and notifies Storage, which follows
                // RestoreTask and may have changed since the last load.
                Executers.InUiAsync(() =>
                {
                    State = newState;
                    LastError = lastError;
                    RaisePropertyChanged(nameof(Storage));
                });
            });
        }

        /// <summary>
        /// Puts only this item into the shared RestoreTask, together with the selected snapshot,
        /// and opens the versions view at the item's path.
        /// </summary>
        private void ShowFileVersions(TreeItemViewModel fileItem)
        {
            Guard.ArgumentIsNotNull(fileItem);
            Guard.IsNotNull(RestoreTask);

            TraceInformation("Show file versions command was called");
            var selectedFileFullPath = fileItem.FullPath;

            // With no snapshot selected this is default(DateTime).
            RestoreTask.Snapshot = _selectedSnapshot ?? default;
            RestoreTask.RestoreFiles =
            [
                new RestoreTaskFileInfo(fileItem.NodeId, fileItem.IsDirectory, fileItem.Size)
            ];

            _viewLauncher.ShowRestoreFileVersions(RestoreTask, selectedFileFullPath);
        }

        /// <summary>
        /// Passes the current task, the item path and the selected snapshot, or default(DateTime)
        /// if none, to the preview launcher.
        /// </summary>
        private void OpenFilePreview(TreeItemViewModel fileItem)
        {
            Guard.ArgumentIsNotNull(fileItem);
            FilePreviewLauncher.OpenFilePreview(RestoreTask, fileItem.FullPath, SelectedSnapshot ?? default);
        }

        /// <summary>
        /// Uses the last entry of SnapshotList whatever snapshot is selected. Last() throws
        /// InvalidOperationException when the list is empty, so a snapshot list is required. Only
        /// this item is put into the task before going to destination choice.
        /// </summary>
        private void RestoreLastestFileVersion(TreeItemViewModel fileItem)
        {
            Guard.ArgumentIsNotNull(fileItem);
            Guard.IsNotNull(RestoreTask);

            RestoreTask.Snapshot = SnapshotList.Last();
            RestoreTask.RestoreFiles =
            [
                new RestoreTaskFileInfo(fileItem.NodeId, fileItem.IsDirectory, fileItem.Size)
            ];

            _viewLauncher.ShowSelectRestoreDestination(RestoreTask);
        }

        /// <summary>
        /// Both calls go through the StartNewTask chain, while LoadData sets ReadingStorageData on
        /// the UI thread at once.
        /// </summary>
        private void ReloadData()
        {
            TraceInformation("Reload data command was called");
            ClearData();
            LoadData();
        }

        /// <summary>
        /// Writes backing fields directly, so no change notifications are raised and the
        /// SelectedSnapshot setter's refresh is not triggered. It disposes the storage handle and
        /// the snapshot view and drops the child view model and file list.
        /// </summary>
        private void ClearData()
        {
            StartNewTask(() =>
            {
                TraceInformation("Clear data");
                _storageAccessHandle?.Dispose();
                _selectedSnapshot = null;
                _currentSnapshotView?.Dispose();
                _currentSnapshotView = null;
                _restoreFilesViewModel?.Reset();
                _restoreFilesViewModel = null;
                _fileList = [];
            });
        }

        /// <summary>
        /// Marks the page as preparing, then on the background chain fills the task with the
        /// checked files that the list view model also includes and opens destination choice.
        /// Success returns to RestoreFilesLoaded; any exception gives StorageError with
        /// PrepareRestoreFilesError. The finally block posts the state in both cases.
        /// </summary>
        private void RestoreSelectedFilesAsync()
        {
            TraceInformation("Restore selected files command was called");

            Guard.IsNotNull(RestoreTask);

            State = SelectRestoreFilesViewModelState.PreparingRestoreFilesList;
            StartNewTask(() =>
            {
                var newState = SelectRestoreFilesViewModelState.RestoreFilesLoaded;
                var lastError = SelectRestoreFilesError.NoError;
                try
                {
                    RestoreTask.Snapshot = _selectedSnapshot ?? default;
                    RestoreTask.RestoreFiles = [..
                        _fileList
                            .Where(IsFileIncludedInRestoreList)
                            .Select(f => new RestoreTaskFileInfo(f.NodeId, f.IsDirectory, f.Size))];

                    // Called from the background task, not from the UI thread.
                    _viewLauncher.ShowSelectRestoreDestination(RestoreTask);
                }
                catch (Exception e)
                {
                    TraceError($"RestoreSelectedFiles exception: {e}");
                    newState = SelectRestoreFilesViewModelState.StorageError;
                    lastError = SelectRestoreFilesError.PrepareRestoreFilesError;
                }
                finally
                {
                    Executers.InUiAsync(() =>
                    {
                        State = newState;
                        LastError = lastError;
                    });
                }
            });
        }

        /// <summary>
        /// Starts from SnapshotsLoaded and NoError. For example, Ok with zero snapshots gives
        /// NoData and NoError, while a backup error gives StorageError with the mapped error. The
        /// list is returned in every case.
        /// </summary>
        [SuppressMessage("Reliability", "SGC0003:Using \"out\" and \"ref\" parameters within lambda is not allowed")]
        private IEnumerable<DateTime> LoadSnapshotsFromStorage(out SelectRestoreFilesViewModelState newState, out SelectRestoreFilesError lastError)
        {
            TraceInformation("Load snapshots from storage");

            Guard.IsNotNull(RestoreTask);

            newState = SelectRestoreFilesViewModelState.SnapshotsLoaded;
            lastError = SelectRestoreFilesError.NoError;

            var error = RestoreTask.GetSnapshots(out var snapshotsList);

            if (error != BackupError.Ok)
            {
                lastError = error.ToSelectRestoreFilesError();
            }
            else if (!snapshotsList.Any())
            {
                newState = SelectRestoreFilesViewModelState.NoData;
            }

            // Overrides NoData or SnapshotsLoaded whenever the mapping produced something other
            // than NoError.
            if (lastError != SelectRestoreFilesError.NoError)
            {
                newState = SelectRestoreFilesViewModelState.StorageError;
            }

            return snapshotsList;
        }

        /// <summary>
        /// Runs on the UI thread. It resets the old child before the swap and then raises
        /// HasDeletedFiles, HasManyFiles and the restore command's can-execute, which all read the
        /// new list or view model.
        /// </summary>
        private void SetRestoreFilesViewModel(List<RestoreFileInfo> filesList, RestoreFilesViewModel restoreFilesViewModel)
        {
            RestoreFilesViewModel?.Reset();
            _fileList = filesList;
            RestoreFilesViewModel = restoreFilesViewModel;
            RaisePropertyChanged(nameof(HasDeletedFiles));
            RaisePropertyChanged(nameof(HasManyFiles));
            ((RelayCommandBase)RestoreSelectedFilesCommand).RaiseCanExecuteChanged();
        }

        /// <summary>
        /// Called by the SelectedSnapshot setter. With no snapshot, it installs an empty view model
        /// synchronously and leaves State unchanged; otherwise it reads the files on the background
        /// chain.
        /// </summary>
        private void RefreshCurrentSnapshotFileListAsync()
        {
            TraceInformation($"Refresh file list by current snapshot=[{_selectedSnapshot}]");

            if (!_selectedSnapshot.HasValue)
            {
                var emptyViewModel = _viewModelsFactory.CreateViewModel([], true);
                SetRestoreFilesViewModel([], emptyViewModel);
                return;
            }

            State = SelectRestoreFilesViewModelState.ReadingStorageData;
            StartNewTask(() =>
            {
                // True when the selection equals the last list entry; the factory receives this
                // flag.
                var lastSnapshot = _selectedSnapshot == _snapshotList.LastOrDefault();
                var lastError = GetCurrentSnapshotFileList(out var restoreFileInfo);
                if (lastError == SelectRestoreFilesError.NoError)
                {
                    RestoreFilesViewModel restoreFilesViewModel;
                    // Above the limit, the tree gets an empty list, but SetRestoreFilesViewModel
                    // still stores the full list.
                    if (restoreFileInfo.Count > MaxVisibleFiles)
                    {
                        TraceInformation($"Too many files for visual restore - [{restoreFileInfo.Count}]");
                        restoreFilesViewModel = _viewModelsFactory.CreateViewModel([], lastSnapshot);
                    }
                    else
                    {
                        restoreFilesViewModel = _viewModelsFactory.CreateViewModel(restoreFileInfo, lastSnapshot);
                    }
                    Executers.InUiAsync(() =>
                    {
                        SetRestoreFilesViewModel(restoreFileInfo, restoreFilesViewModel);
                    });
                }

                // On error the previous child view model stays in place and State becomes
                // StorageError.
                Executers.InUiAsync(() =>
                {
                    LastError = lastError;
                    State = LastError == SelectRestoreFilesError.NoError
                        ? SelectRestoreFilesViewModelState.RestoreFilesLoaded
                        : SelectRestoreFilesViewModelState.StorageError;
                });
            });
        }

        /// <summary>
        /// Returns NoError with an empty list when no snapshot is selected, and a mapped error with
        /// an empty list when reading fails. Runs on the background chain.
        /// </summary>
        [SuppressMessage("Reliability", "SGC0003:Using \"out\" and \"ref\" parameters within lambda is not allowed")]
        private SelectRestoreFilesError GetCurrentSnapshotFileList(out List<RestoreFileInfo> restoreFileInfo)
        {
            Guard.IsNotNull(RestoreTask);

            restoreFileInfo = [];
            if (!_selectedSnapshot.HasValue)
            {
                return SelectRestoreFilesError.NoError;
            }

            var error = RestoreTask.GetSnapshotView(_selectedSnapshot.GetValueOrDefault(), out var snapshotView);
            if (error != BackupError.Ok)
            {
                return error.ToSelectRestoreFilesError();
            }

            // Kept in a field so SortFilter can query this view later, and disposed in ClearData;
            // any earlier view is disposed just before it is replaced.
            _currentSnapshotView?.Dispose();
            // Each RestoreFileInfo built below keeps a reference to this adapter.
            _currentSnapshotView = new SnapshotViewAdapter(snapshotView);

            // Все файлы, восстановленные из прошлых снепшотов, будут показаны как удаленные в самом последнем,
            // т.к. они не восстановлены в текущем снепшоте. Поэтому в последнем снепшоте статус удаленности
            // запрашиваем по ID файла, который есть в других снепшотах, а не только в текущем
            var lastSnapshot = _selectedSnapshot == _snapshotList.LastOrDefault();
            // This call receives the lastSnapshot flag described in the comment above.
            var error2 = _currentSnapshotView.GetFiles(out var files, lastSnapshot);
            if (error2 != SelectRestoreFilesError.NoError)
            {
                return error2;
            }

            restoreFileInfo = files.Select(item => new RestoreFileInfo(_currentSnapshotView, item)).ToList();
            // Written off the UI thread without notification; SetRestoreFilesViewModel raises it
            // later.
            HasDeletedFiles = files.Any(q => q.IsDeleted);

            TraceInformation($"Snapshot {SelectedSnapshot}: {files.Count} files");
            return SelectRestoreFilesError.NoError;
        }

        private bool IsAnyFileIncludedInRestoreList()
        {
            return _fileList.Any(IsFileIncludedInRestoreList);
        }

        /// <summary>
        /// A file counts only when it is checked, a child view model exists and its list view model
        /// includes it. With no child, no file qualifies, so the restore command stays disabled.
        /// </summary>
        private bool IsFileIncludedInRestoreList(RestoreFileInfo restoreFileInfo)
        {
            return restoreFileInfo.IsChecked && RestoreFilesViewModel != null &&
                   RestoreFilesViewModel.ListViewModel.IsFileIncludedInRestoreList(restoreFileInfo);
        }

        /// <summary>
        /// Clears and refills the same collection instance, so bindings keep pointing at it.
        /// </summary>
        private void ResetSnapshotList(IEnumerable<DateTime> snapshots)
        {
            ResetSnapshotList();
            SnapshotList.AddRange(snapshots);
        }

        private void ResetSnapshotList()
        {
            SnapshotList.Clear();
        }

        /// <summary>
        /// Fires for every task the provider adds; only the one whose backup id matches the
        /// requested id, ignoring case, is adopted and loaded. With no requested id, string.Equals
        /// returns false and nothing happens.
        /// </summary>
        private void OnRestoreTaskAdded(object? sender, RestoreTask restoreTask)
        {
            if (restoreTask.BackupId.Equals(_restoreTaskId, StringComparison.OrdinalIgnoreCase))
            {
                RestoreTask = restoreTask;
                LoadData();
            }
        }

        private void TraceInformation(string message) => Tracer.TraceInformation(GetTracerMessage(message));

        private void TraceError(string message) => Tracer.TraceError(GetTracerMessage(message));

        /// <summary>
        /// Prefixes each trace with the task's backup id, or "???" before a task is known.
        /// </summary>
        private string GetTracerMessage(string message) => $"BackupId={(RestoreTask == null ? "???" : RestoreTask.BackupId)}. {message}";

        private static bool IsFile(TreeItemViewModel treeItem) => !treeItem.IsDirectory;
    }
}
