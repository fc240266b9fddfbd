/*
 * View model for the page where the user picks files to restore from a backup. Prism navigation
 * hands it a context through a TaskCompletionSource, and the page's Loaded event waits on that
 * context to find or create the RestoreTask. LoadData opens storage access and reads the snapshot
 * dates. Selecting a snapshot, the newest by default, reads that snapshot's file tree through a
 * SnapshotViewAdapter and builds a RestoreFilesViewModel for it. Background steps are chained
 * through StartNewTask so they run one after another, and their results are posted back with
 * InUiAsync. The commands copy the chosen snapshot and files into the shared RestoreTask and then
 * navigate to the destination page or the file-versions page.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using System.Windows.Threading;
using NorveVia.Kis.UI.Backup.Models;
using NorveVia.Kis.UI.Backup.Models.Storages;
using NorveVia.Kis.UI.Backup.Models.Tasks;
using NorveVia.Kis.UI.Backup.Services;
using NorveVia.Kis.UI.Backup.Services.Tasks;
using NorveVia.Kis.UI.Backup.Services.Tasks.Restore;
using NorveVia.Kis.UI.Backup.ViewModel.Restore.FilesTree;
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.NativeInterop.Eka.Backup;
using NorveVia.Platform.NativeInterop.Eka.ProtectionStatistics.FeatureUsage;
using NorveVia.UI.Common.Navigation;
using NorveVia.UI.Common.Statistic.UiEventStatistics;
using NorveVia.UI.Common.Statistic.UiEventStatistics.EventModifier;
using NorveVia.UI.Core.RelayCommand;
using NorveVia.UI.Core.Statistic;
using NorveVia.UI.Framework.Extensions.Collections;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Framework.Threading.Executing;
using Prism.Regions;

namespace NorveVia.Kis.UI.Backup.ViewModel.Restore
{
	/// <summary>
	/// Логика восстановления файлов из резервной копии
	/// </summary>
	[UiEventStatistics]
	public sealed class SelectRestoreFilesViewModel : BaseViewModel, ISortFilter, IUiEventModifierForCommandClick, INavigationAware, IRegionMemberLifetime
	{
		/// <summary>
		/// Параметр навигации - информация о восстановлении
		/// </summary>
		public const string RestoreTaskInfoParameter = "RestoreTaskInfo";

		/// <summary>
		/// Сформировать новый экземпляр
		/// </summary>
		public SelectRestoreFilesViewModel(
			IBackupViewNavigator backupNavigator,
			BackupTaskFactory backupTaskFactory,
			RestoreTaskProvider restoreTaskProvider,
			RestoreProcessStateObserver restoreProcessStateObserver,
			RegionContextParametersRetriever retriever,
			Func<ISortFilter, RestoreFilesViewModelsFactory> restoreFilesViewModelsFactory)
			: base("Restore")
		{
			_backupNavigator = Guard.EnsureArgumentIsNotNull(backupNavigator);
			_restoreProcessStateObserver = Guard.EnsureArgumentIsNotNull(restoreProcessStateObserver);
			_retriever = Guard.EnsureArgumentIsNotNull(retriever);
			_backupTaskFactory = Guard.EnsureArgumentIsNotNull(backupTaskFactory);
			_restoreTaskProvider = Guard.EnsureArgumentIsNotNull(restoreTaskProvider);
			// The factory delegate is called with this instance, so the factory it returns gets
			// this view model as its ISortFilter, and filtering requests come back into SortFilter
			// below.
			_viewModelsFactory = Guard.EnsureArgumentIsNotNull(restoreFilesViewModelsFactory)(this);

			// Команда восстановления выбранных файлов
			RestoreSelectedFilesCommand = new RelayCommand(RestoreSelectedFilesAsync, IsAnyFileIncludedInRestoreList);

			// Команда показа версий файла
			ShowFileVersionsCommand = new RelayCommand<TreeItemViewModel>(ShowFileVersions, IsFile);

			// Команда предварительного просмотра файла
			OpenFilePreviewCommand = new RelayCommand<TreeItemViewModel>(OpenFilePreview, IsFile);

			// Команда восстановления последней версии файла
			RestoreLastestVersionCommand = new RelayCommand<TreeItemViewModel>(RestoreLastestFileVersion, IsFile);

			// Команда перезагрузки данных
			ReloadCommand = new DelegateCommand(ReloadData);

			// Команда, которая вызывается при загрузке страницы
			OnLoadedCommand = new DelegateCommand(OnLoaded);

			// Команда, которая вызывается при выгрузке страницы
			OnUnloadedCommand = new DelegateCommand(OnUnloaded);
		}

		private readonly IBackupViewNavigator _backupNavigator;
		private readonly RestoreFilesViewModelsFactory _viewModelsFactory;
		private readonly BackupTaskFactory _backupTaskFactory;
		private readonly RestoreTaskProvider _restoreTaskProvider;
		private readonly RestoreProcessStateObserver _restoreProcessStateObserver;
		private readonly RegionContextParametersRetriever _retriever;
		/// <summary>
		/// Set only when a new restore task is requested from the factory. OnRestoreTaskAdded
		/// compares each added task's BackupId with it, ignoring case.
		/// </summary>
		private string _restoreTaskId;
		/// <summary>
		/// Tail of the chain of background steps. StartNewTask appends each new step after it.
		/// </summary>
		private Task? _lastStartedTask;

		/// <summary>
		/// Задача на восстановление
		/// </summary>
		public RestoreTask? RestoreTask { get; private set; }

		/// <summary>
		/// Состояние хранилища для задачи на восстановление
		/// </summary>
		public Storage? Storage => RestoreTask?.Storage;

		/// <summary>
		/// Состояние страницы
		/// </summary>
		public SelectRestoreFilesViewModelState State
		{
			get => _state;
			// IsRestoreFilesLoaded, IsInProgressState and CanSwitchViewMode are all computed from
			// State, so any new State-derived property must also be raised here.
			private set => SetProperty(ref _state, value, () =>
			{
				TraceInformation($"State changed: [{_state}]");

				RaisePropertyChanged(nameof(CanSwitchViewMode));
				RaisePropertyChanged(nameof(IsInProgressState));
				RaisePropertyChanged(nameof(IsRestoreFilesLoaded));
			});
		}

		public bool IsRestoreFilesLoaded
			=> State == SelectRestoreFilesViewModelState.RestoreFilesLoaded;

		/// <summary>
		/// Страница в состоянии длительной операции
		/// </summary>
		public bool IsInProgressState
			=> _inProgressStates.Contains(State);


		/// <summary>
		/// Последняя ошибка счтитывания данных или восстановления
		/// </summary>
		public SelectRestoreFilesError LastError
		{
			get => _lastError;
			private set => SetProperty(ref _lastError, value, () => TraceInformation($"Last error changed: [{value}]"));
		}

		/// <summary>
		/// Установить состояние для тестов
		/// </summary>
		public void ForTestsOnly_SetState(SelectRestoreFilesViewModelState state)
			=> State = state;

		/// <summary>
		/// Установить последнюю ошибку для тестов
		/// </summary>
		public void ForTestsOnly_SetLastError(SelectRestoreFilesError lastError)
			=> LastError = lastError;

		/// <summary>
		/// Команда восстановления выбранных файлов
		/// </summary>
		public ICommand RestoreSelectedFilesCommand { get; }

		/// <summary>
		/// Команда для отображения версий файла
		/// </summary>
		public ICommand ShowFileVersionsCommand { get; }

		/// <summary>
		/// Команда для восстановления файла до последней версии
		/// </summary>
		public ICommand RestoreLastestVersionCommand { get; }

		/// <summary>
		/// Команда для отображения предварительного просмотра файла
		/// </summary>
		public ICommand OpenFilePreviewCommand { get; }

		/// <summary>
		/// Команда перезагрузки данных
		/// </summary>
		public ICommand ReloadCommand { get; }

		/// <summary>
		/// Команда, которая вызывается при загрузке страницы
		/// </summary>
		public ICommand OnLoadedCommand { get; }

		/// <summary>
		/// Команда, которая вызывается при выгрузке страницы
		/// </summary>
		public ICommand OnUnloadedCommand { get; }

		/// <summary>
		/// Список снимков
		/// </summary>
		public ObservableCollection<DateTime> SnapshotList
		{
		get => _snapshotList;
		private set => SetProperty(ref _snapshotList, value);
		}

		/// <summary>
		/// Выбранный снимок
		/// </summary>
		public DateTime? SelectedSnapshot
		{
			get => _selectedSnapshot;
			// The callback passed to SetProperty starts RefreshCurrentSnapshotFileListAsync, so
			// assigning a snapshot here, whether from the view or from LoadData, reloads the file
			// list.
			set => SetProperty(ref _selectedSnapshot, value, RefreshCurrentSnapshotFileListAsync);
		}

		/// <summary>
		/// ViewModel представления списка файлов
		/// </summary>
		public RestoreFilesViewModel? RestoreFilesViewModel
		{
			get => _restoreFilesViewModel;
			private set => SetProperty(ref _restoreFilesViewModel, value);
		}

		/// <summary>
		/// Есть ли среди файлов удаленные?
		/// </summary>
		public bool HasDeletedFiles { get; private set; }

		/// <summary>
		/// Черновая версия реализации переключения между представлениями
		/// </summary>
		public bool CanSwitchViewMode => (RestoreFilesViewModel?.CanSwitchViewMode ?? false) && State == SelectRestoreFilesViewModelState.RestoreFilesLoaded;

		/// <summary>
		/// When this is true, the tree view model was built from an empty array, while _fileList
		/// still holds every file of the snapshot.
		/// </summary>
		public bool HasManyFiles
			=> _fileList.Count > MaxVisibleFiles;

		#region INavigationAware

		/// <summary>
		/// Вызывается, когда происходит первая загрузка страницы
		/// </summary>
		public void OnNavigatedTo(NavigationContext navigationContext)
		{
			TraceInformation("Navigated to select restore files page");

			// Kept for LoadData, which passes the negated flag to Storage.StartAccess.
			_isGoingBack = navigationContext.IsBackNavigation();

			// OnLoaded's continuation waits on this task, so data loading starts only once both
			// Loaded and OnNavigatedTo have happened, in either order. TrySetResult ignores a
			// second completion of the same source.
			_navigationTask.TrySetResult(navigationContext);

			_restoreProcessStateObserver.State = RestoreProcessState.UserIsSelectingData;
			// The handler is removed in OnNavigatedFrom, so new tasks are only watched while this
			// page is the navigation target.
			_restoreTaskProvider.RestoreTaskAdded += OnRestoreTaskAdded;
		}

		/// <summary>
		/// Принадлежит ли данное представление коллекции, уже открытой в регионе
		/// </summary>
		public bool IsNavigationTarget(NavigationContext navigationContext) => true;

		/// <summary>
		/// Вызывается перед покиданием представления
		/// </summary>
		public void OnNavigatedFrom(NavigationContext navigationContext)
		{
			TraceInformation("Navigated from select restore files page");

			if (navigationContext.IsBackNavigation())
			{
				// Marking the task as abandoned also makes KeepAlive return false, so the region
				// drops this view after back navigation.
				_restoreProcessStateObserver.State = RestoreProcessState.UserAbandonedTask;
			}

			// A fresh source makes the next visit wait for its own navigation context instead of
			// reusing the completed one.
			_navigationTask = new TaskCompletionSource<NavigationContext>();
			_restoreTaskProvider.RestoreTaskAdded -= OnRestoreTaskAdded;
		}

		#endregion

		#region IRegionMemberLifetime

		bool IRegionMemberLifetime.KeepAlive =>
			_restoreProcessStateObserver.State != RestoreProcessState.UserAbandonedTask;

		#endregion

		#region IUiEventModifierForCommandClick

		void IUiEventModifierForCommandClick.ModifyCommandClickEvent(CommandInfo command, UiEventBuilder builder)
		{
			// Only a click on the restore command gets the selected file count and size attached.
			// That command can execute only when a file is included, which needs a non-null
			// RestoreFilesViewModel, so the guard holds.
			if (command.Command == RestoreSelectedFilesCommand)
			{
				Guard.IsNotNull(RestoreFilesViewModel);
				SelectedFilesSizeInfo? info = RestoreFilesViewModel.SelectedFilesSizeInfo;
				SelectRestoreDataWindowNextData data = new()
				{
					FilesCount = info.SelectedFilesCount,
					DataSize = info.SelectedFilesSize,
				};
				builder.SetData(data);
			}
		}

		#endregion

		#region ISortFilter
		/// <summary>
		/// Фильтрует файлы по имени, расширению и флагу удаления
		/// Возвращает сет NodeIds если файлы найдены
		/// Возвращает null если файлы не найдены
		/// </summary>
		public ISet<long>? SortFilter(string nameFilter, string extensionsFilter, bool includeDeleted, SortColumn sortColumn, SortOrder sortOrder)
		{
			// Name, extension and deleted-flag filtering is delegated to the current snapshot
			// view. The result is null while no view is loaded, and it is then passed with
			// _fileList to BackupCrutches.FilterDeletedFolders.
			ISet<long>? viewsList = _currentSnapshotView?.SortFilter(nameFilter, extensionsFilter, includeDeleted);

			return BackupCrutches.FilterDeletedFolders(includeDeleted, _fileList, viewsList);
		}
		#endregion

		private void OnLoaded()
		{
			TraceInformation("Select restore files page loaded");

			// _isNeedReload starts true and is set true again by OnUnloaded. A repeated Loaded
			// event without an Unloaded in between does nothing.
			if (!_isNeedReload)
			{
				TraceInformation("Select restore files page reload not required");
				return;
			}

			_navigationTask.Task.ContinueOnUi(navigationContext =>
			{
				TraceInformation("Load data on navigation data set");

				var region = navigationContext.NavigationService.Region;

				// The restore info is taken from the region context of the navigation's region.
				if (_retriever.TryExtractParameter<RestoreTaskInfo>(RestoreTaskInfoParameter,
					    out var restoreTaskInfo,
					    region.Name))
				{
					Guard.IsNotNull(restoreTaskInfo);

					// Clearing the context stops the same parameter from being read again. A later
					// load with no parameter falls to the else-if branch and reuses RestoreTask.
					region.Context = null;

					// If a task for this backup already exists, data loads right away. Otherwise a
					// task is created and its id is remembered, and loading waits until
					// OnRestoreTaskAdded sees a task with that id.
					RestoreTask = _restoreTaskProvider.GetTaskByBackupId(restoreTaskInfo.Id);
					if (RestoreTask != null)
					{
						LoadData();
					}
					else
					{
						_restoreTaskId = _backupTaskFactory.CreateRestoreTask(restoreTaskInfo.Name, restoreTaskInfo.Id,
							restoreTaskInfo.Storage.StorageId);
					}
				}
				else if (RestoreTask != null)
				{
					LoadData();
				}
			}, DispatcherPriority.Normal, true);

			// This is set synchronously, before the continuation runs on the UI thread.
			_isNeedReload = false;
		}

		private void OnUnloaded()
		{
			TraceInformation("Select restore files page loaded unloaded");
			// ClearData only queues its work as a chained step. The flag below then makes the next
			// Loaded event fetch everything again.
			ClearData();
			_isNeedReload = true;
		}

		/// <summary>
		/// Serialises background work. If a previous step is still running, the new action is
		/// chained with ContinueWith, which without options runs whatever the previous task's
		/// outcome. For example, ClearData followed by LoadData runs the clear first and then the
		/// load. When nothing is pending, a new task is started.
		/// </summary>
		private Task StartNewTask(Action asyncAction)
			=> _lastStartedTask = _lastStartedTask is { IsCompleted: false }
				? _lastStartedTask.ContinueWith(t => asyncAction.Invoke())
				: Task.Factory.StartNew(asyncAction);


		/// <summary>
		/// Считать данные из хранилища
		/// </summary>
		private void LoadData()
		{
			TraceInformation("Load data from storage");
			// Storage comes from RestoreTask, so this also requires a task to be set.
			Guard.IsNotNull(Storage);

			// The state is set on the caller's thread before the background step starts, so the
			// progress view shows at once.
			State = SelectRestoreFilesViewModelState.ReadingStorageData;

			StartNewTask(() =>
			{
				SelectRestoreFilesViewModelState newState;
				SelectRestoreFilesError lastError;

				// The handle is stored in a field so ClearData can dispose it later.
				_storageAccessHandle = Storage.StartAccess(!_isGoingBack);
				if (_storageAccessHandle.ResultCode == ResultCode.sOk)
				{
					// Storage opening can succeed while reading the snapshots fails. The out
					// values then carry StorageError and the mapped error.
					var snapshots = LoadSnapshotsFromStorage(out newState, out lastError);

					TraceInformation("Loaded snapshots: [" + string.Join(", ", snapshots) + "]");

					// Snapshots are assumed to be in ascending order, so Last picks the newest one;
					// an empty list selects none. Setting SelectedSnapshot triggers the file-list
					// refresh.
					InUiAsync(() =>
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

					InUiAsync(() =>
					{
						ResetSnapshotList();
						SelectedSnapshot = null;
					});
				}

				// Queued after the snapshot-list update. The refresh started by the
				// SelectedSnapshot assignment sets State again when the file list has been read.
				InUiAsync(() =>
				{
					State = newState;
					LastError = lastError;
					// Storage is computed from RestoreTask and raises no notification of its own,
					// so bindings are told to re-read it here.
					RaisePropertyChanged(nameof(Storage));
				});
			});
		}

		private void ShowFileVersions(TreeItemViewModel fileItem)
		{
			Guard.ArgumentIsNotNull(fileItem);
			Guard.IsNotNull(RestoreTask);

			TraceInformation("Show file versions command was called");

			var fullPath = fileItem.FullPath;
			// When no snapshot is selected, GetValueOrDefault gives default(DateTime). The shared
			// task's RestoreFiles list is replaced with this single file.
			RestoreTask.Snapshot = _selectedSnapshot.GetValueOrDefault();
			RestoreTask.RestoreFiles = new List<RestoreTaskFileInfo>
			{
				new(fileItem.NodeId, fileItem.IsDirectory, fileItem.Size)
			};
			_backupNavigator.ShowRestoreFileVersions(RestoreTask, fullPath);
		}

		private void OpenFilePreview(TreeItemViewModel fileItem)
		{
			Guard.ArgumentIsNotNull(fileItem);

			// The preview uses the selected snapshot, or default(DateTime) if none is selected.
			FilePreviewLauncher.OpenFilePreview(RestoreTask, fileItem.FullPath, SelectedSnapshot.GetValueOrDefault());
		}

		private void RestoreLastestFileVersion(TreeItemViewModel fileItem)
		{
			Guard.ArgumentIsNotNull(fileItem);
			Guard.IsNotNull(RestoreTask);

			// Uses the last entry of SnapshotList, not the selected snapshot. Last() needs a
			// non-empty list, and file items exist only after a snapshot from that list has
			// loaded.
			RestoreTask.Snapshot = SnapshotList.Last();
			RestoreTask.RestoreFiles = new List<RestoreTaskFileInfo>
			{
				new(fileItem.NodeId, fileItem.IsDirectory, fileItem.Size)
			};
			_backupNavigator.ShowSelectRestoreDestination(RestoreTask);
		}

		/// <summary>
		/// Перезагрузить данные
		/// </summary>
		private void ReloadData()
		{
			TraceInformation("Reload data command was called");
			// Both calls go through StartNewTask, so the clear step, which disposes the old
			// handle, runs before the load step opens new access.
			ClearData();
			LoadData();
		}

		/// <summary>
		/// Сбросить словари на страницу
		/// </summary>
		private void ClearData()
		{
			StartNewTask(() =>
			{
				TraceInformation("Clear data");

				_storageAccessHandle.Dispose();
				// The backing field is set directly so that no file-list refresh fires. No
				// property-change notifications are raised for any field reset in this step.
				_selectedSnapshot = null;
				_currentSnapshotView?.Dispose();
				_currentSnapshotView = null;
				// The old list view model is reset before its reference is dropped.
				_restoreFilesViewModel?.Reset();
				_restoreFilesViewModel = null;
				_fileList = new();
			});
		}

		/// <summary>
		/// Восстановить выбранные пользователем файлы
		/// </summary>
		private void RestoreSelectedFilesAsync()
		{
			TraceInformation("Restore selected files command was called");
			Guard.IsNotNull(RestoreTask);

			// This state is in _inProgressStates, so IsInProgressState becomes true while the list
			// is built.
			State = SelectRestoreFilesViewModelState.PreparingRestoreFilesList;

			StartNewTask(() =>
			{
				var newState = SelectRestoreFilesViewModelState.RestoreFilesLoaded;
				var lastError = SelectRestoreFilesError.NoError;

				try
				{
					RestoreTask.Snapshot = _selectedSnapshot.GetValueOrDefault();

					// впиливаем в RestoreTask список выбранных файлов для восстановления
					RestoreTask.RestoreFiles = _fileList.Where(IsFileIncludedInRestoreList)
						.Select(f => new RestoreTaskFileInfo(f.NodeId, f.IsDirectory, f.Size)).ToList();

					_backupNavigator.ShowSelectRestoreDestination(RestoreTask);
				}
				catch (Exception ex)
				{
					// Any exception leaves the page in StorageError with PrepareRestoreFilesError.
					// On success the finally block returns State to RestoreFilesLoaded.
					TraceError($"RestoreSelectedFiles exception: {ex}");
					newState = SelectRestoreFilesViewModelState.StorageError;
					lastError = SelectRestoreFilesError.PrepareRestoreFilesError;
				}
				finally
				{
					InUiAsync(() =>
					{
						State = newState;
						LastError = lastError;
					});
				}
			});
		}

		/// <summary>
		/// Загрузить список снимков из хранилища
		/// </summary>
		private IEnumerable<DateTime> LoadSnapshotsFromStorage(out SelectRestoreFilesViewModelState newState, out SelectRestoreFilesError lastError)
		{
			TraceInformation("Load snapshots from storage");
			Guard.IsNotNull(RestoreTask);

			// Outcomes: an error gives StorageError plus the mapped error. Ok with no snapshots
			// gives NoData. Ok with, say, three dates gives SnapshotsLoaded with NoError.
			newState = SelectRestoreFilesViewModelState.SnapshotsLoaded;
			lastError = SelectRestoreFilesError.NoError;

			var err = RestoreTask.GetSnapshots(out var snapshots);
			if (err != BackupError.Ok)
			{
				lastError = err.ToSelectRestoreFilesError();
			}
			else if (!snapshots.Any())
			{
				newState = SelectRestoreFilesViewModelState.NoData;
			}

			if (lastError != SelectRestoreFilesError.NoError)
			{
				newState = SelectRestoreFilesViewModelState.StorageError;
			}

			return snapshots;
		}

		private void SetRestoreFilesViewModel(List<RestoreFileInfo> filesList, RestoreFilesViewModel? restoreFilesViewModel)
		{
			// The outgoing view model is reset before the new one replaces it.
			RestoreFilesViewModel?.Reset();

			_fileList = filesList;

			RestoreFilesViewModel = restoreFilesViewModel;
			// HasDeletedFiles was set in GetCurrentSnapshotFileList without a notification, so it
			// is raised here.
			RaisePropertyChanged(nameof(HasDeletedFiles));
			RaisePropertyChanged(nameof(HasManyFiles));

			((RelayCommand)RestoreSelectedFilesCommand).RaiseCanExecuteChanged();
		}

		private void RefreshCurrentSnapshotFileListAsync()
		{
			TraceInformation($"Refresh file list by current snapshot=[{_selectedSnapshot}]");

			// With no snapshot, an empty view model is installed synchronously and State is left
			// unchanged.
			if (_selectedSnapshot == null)
			{
				var viewModel = _viewModelsFactory.CreateViewModel(Array.Empty<RestoreFileInfo>(), true);
				SetRestoreFilesViewModel(new List<RestoreFileInfo>(), viewModel);
				return;
			}

			State = SelectRestoreFilesViewModelState.ReadingStorageData;

			StartNewTask(() =>
			{
				// The newest snapshot is the last list entry, and this flag is passed to the view
				// model factory.
				var isLastSnapshot = _selectedSnapshot == _snapshotList.LastOrDefault();
				var lastError = GetCurrentSnapshotFileList(out var restoreFileInfo);

				if (lastError == SelectRestoreFilesError.NoError)
				{
					RestoreFilesViewModel viewModel;
					// Example: a snapshot of 2,000,000 files exceeds 1,500,000, so the tree is
					// built empty. SetRestoreFilesViewModel still stores all 2,000,000 in
					// _fileList, and HasManyFiles becomes true.
					if (restoreFileInfo.Count > MaxVisibleFiles)
					{
						TraceInformation($"Too many files for visual restore - [{restoreFileInfo.Count}]");
						viewModel = _viewModelsFactory.CreateViewModel(Array.Empty<RestoreFileInfo>(), isLastSnapshot);
					}
					else
					{
						viewModel = _viewModelsFactory.CreateViewModel(restoreFileInfo, isLastSnapshot);
					}

					InUiAsync(() =>
					{
						SetRestoreFilesViewModel(restoreFileInfo, viewModel);
					});
				}

				// On error the current view model is kept, and only LastError and State change.
				InUiAsync(() =>
				{
					LastError = lastError;
					State = LastError == SelectRestoreFilesError.NoError
						? SelectRestoreFilesViewModelState.RestoreFilesLoaded
						: SelectRestoreFilesViewModelState.StorageError;
				});
			});
		}

		private SelectRestoreFilesError GetCurrentSnapshotFileList(out List<RestoreFileInfo> restoreFileInfo)
		{
			Guard.IsNotNull(RestoreTask);

			restoreFileInfo = new List<RestoreFileInfo>();

			// Returns NoError with an empty list when no snapshot is selected.
			if (_selectedSnapshot == null)
			{
				return SelectRestoreFilesError.NoError;
			}
			
			// The handle is opened before _currentSnapshotView is replaced. Any previous adapter
			// is disposed just before it is replaced.
			var err = RestoreTask.GetSnapshotView((DateTime)_selectedSnapshot, out var snapshotView);
			if (err != BackupError.Ok)
			{
				return err.ToSelectRestoreFilesError();
			}

			// The previous adapter is disposed only after the new view was obtained. If the view
			// cannot be obtained, the old adapter stays current.
			_currentSnapshotView?.Dispose();
			_currentSnapshotView = new SnapshotViewAdapter(snapshotView);

			var isLastSnapshot = _selectedSnapshot == _snapshotList.LastOrDefault();
			var backupTreeStatus = _currentSnapshotView.GetFiles(out var backupTree, isLastSnapshot);

			if (backupTreeStatus != SelectRestoreFilesError.NoError)
			{
				return backupTreeStatus;
			}

			// Each RestoreFileInfo keeps a reference to the adapter it was read from.
			restoreFileInfo = backupTree.Select(item => new RestoreFileInfo(_currentSnapshotView, item)).ToList();
			HasDeletedFiles = backupTree.Any(q => q.IsDeleted);
			
			TraceInformation($"Snapshot {_selectedSnapshot}: {backupTree.Count} files");
			return SelectRestoreFilesError.NoError;
		}

		private bool IsAnyFileIncludedInRestoreList()
			=> _fileList.Any(IsFileIncludedInRestoreList);

        /// <summary>
        /// All three conditions must hold. With no RestoreFilesViewModel, no file counts as
        /// included.
        /// </summary>
        private bool IsFileIncludedInRestoreList(RestoreFileInfo restoreFileInfo)
			=> restoreFileInfo.IsChecked && RestoreFilesViewModel != null && RestoreFilesViewModel.ListViewModel.IsFileIncludedInRestoreList(restoreFileInfo);

		private void ResetSnapshotList(IEnumerable<DateTime> snapshots)
		{
			ResetSnapshotList();
			SnapshotList.AddRange(snapshots);
		}

		private void ResetSnapshotList()
		{
			SnapshotList.Clear();
		}

		private void OnRestoreTaskAdded(object sender, RestoreTask restoreTask)
		{
			// _restoreTaskId stays null until a task is requested, and Equals with a null argument
			// returns false, so no task matches before then.
			if (restoreTask.BackupId.Equals(_restoreTaskId, StringComparison.OrdinalIgnoreCase))
			{
				RestoreTask = restoreTask;
				LoadData();
			}
		}

		private void TraceInformation(string message)
			=> Tracer.TraceInformation(GetTracerMessage(message));

		private void TraceError(string message)
			=> Tracer.TraceError(GetTracerMessage(message));

		/// <summary>
		/// Every trace line is prefixed with the task's backup id, or with "???" while no task is
		/// set.
		/// </summary>
		private string GetTracerMessage(string message)
			=> $"BackupId={(RestoreTask is null ? "???" : RestoreTask.BackupId)}. " + message;

		private static bool IsFile(TreeItemViewModel treeItem) => !treeItem.IsDirectory;


		/// <summary>
		/// Exactly these two states count as long-running for IsInProgressState.
		/// </summary>
		private static readonly HashSet<SelectRestoreFilesViewModelState> _inProgressStates = new()
		{
			SelectRestoreFilesViewModelState.PreparingRestoreFilesList,
			SelectRestoreFilesViewModelState.ReadingStorageData,
		};

		private List<RestoreFileInfo> _fileList = new();
		private ObservableCollection<DateTime> _snapshotList = new();

		private SelectRestoreFilesError _lastError = SelectRestoreFilesError.NoError;
		/// <summary>
		/// The page starts in ReadingStorageData, so it shows progress until the first load
		/// finishes.
		/// </summary>
		private SelectRestoreFilesViewModelState _state = SelectRestoreFilesViewModelState.ReadingStorageData;
		private DateTime? _selectedSnapshot;
		private RestoreFilesViewModel? _restoreFilesViewModel;
		private SnapshotViewAdapter? _currentSnapshotView;

		/// <summary>
		/// Completed by OnNavigatedTo and replaced by OnNavigatedFrom, so each visit gets a new
		/// one.
		/// </summary>
		private TaskCompletionSource<NavigationContext> _navigationTask = new();

		/// <summary>
		/// Opened by LoadData and disposed by ClearData.
		/// </summary>
		private OpenStorageStatus _storageAccessHandle;

		/// <summary>
		/// Максимальное количество файлов для отображения.
		/// </summary>
		private const int MaxVisibleFiles = 1500000;

		/// <summary>
		/// была ли произведена навигация назад
		/// </summary>
		private bool _isGoingBack;

		/// <summary>
		/// Необходимо ли перезагрузить данные при загрузке страницы
		/// </summary>
		private bool _isNeedReload = true;
	}
}
