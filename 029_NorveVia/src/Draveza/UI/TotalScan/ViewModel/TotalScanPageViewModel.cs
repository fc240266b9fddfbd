/*
 * View model for the total scan page. On activation it subscribes to the scan service, syncs the
 * task counts and the in-progress flag, and creates one tile per task type the provider lists, in
 * that order. Start and cancel commands forward to the service and send click statistics. Their
 * availability follows IsProgress. Progress is the ratio of completed tasks to total tasks.
 * Navigating here with StartScanParameter set to true starts a scan at once.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Threading;
using System.Windows.Input;
using NorveVia.Platform.UI.Shell.TotalScan;
using NorveVia.Kis.UI.Services.Factories;
using NorveVia.Kis.UI.Services.TotalScan;
using NorveVia.Kis.UI.TotalScan.ViewModel.Tiles;
using NorveVia.Kis.UI.TotalScan.ViewModel.Tiles.CompromisedData;
using NorveVia.UI.Common;
using NorveVia.UI.Common.Navigation;
using NorveVia.UI.Core.ErrorHandle;
using NorveVia.UI.Core.Statistic;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Mvvm;
using Prism.Regions;


namespace NorveVia.Kis.UI.TotalScan.ViewModel
{
    [UiEventStatistics(Send = Send.Clicked)]
    public sealed class TotalScanPageViewModel : BaseViewModel, IActivationAware, INavigationAware
    {
        /// <summary>
        /// Name of the boolean navigation parameter read in OnNavigatedTo.
        /// </summary>
        public const string StartScanParameter = nameof(StartScanParameter);

        /// <summary>
        /// Maps each task type to its tile view model type. Every type the tasks provider returns
        /// must have an entry here, or the assertion in GetTilesTypes fails.
        /// </summary>
        private readonly Dictionary<TotalScanTaskType, Type> _scanTypeToTileTypeMap = new Dictionary<TotalScanTaskType, Type>
        {
            { TotalScanTaskType.DatabaseUpdater, typeof(DatabaseUpdaterTileViewModel) },
            { TotalScanTaskType.WeakSettings, typeof(WeakSettingsTileViewModel) },
            { TotalScanTaskType.ProductsUpdate, typeof(AppUpdaterTileViewModel) },
            { TotalScanTaskType.ComputerSpeedUp, typeof(SpeedUpComputerScanTileViewModel) },
            { TotalScanTaskType.QuickScanStarter, typeof(QuickScanTileViewModel) },
            { TotalScanTaskType.UnusedApps, typeof(UnusedAppsTileViewModel) },
            { TotalScanTaskType.DuplicateFilesScanning, typeof(DuplicateFilesScanTileViewModel) },
            { TotalScanTaskType.BigFilesScanning, typeof(BigFilesScanTileViewModel) },
            { TotalScanTaskType.ScanHomeNetwork, typeof(ScanHomeNetworkTileViewModel) },
            { TotalScanTaskType.CompromisedAccounts, typeof(CompromisedAccountsTileViewModel) },
            { TotalScanTaskType.CompromisedPhoneNumber, typeof(CompromisedPhoneNumbersTileViewModel) },
        };

        private readonly ITotalScanService _totalScanService;
        private readonly RegionContextParametersRetriever _parametersRetriever;
        private readonly TileViewModelFactoryBase<ScanActionTileBase> _tileViewModelFactory;
        private readonly ITotalScanTasksTypeCollectionProvider _totalScanTasksTypeCollectionProvider;
        private readonly TotalScanStatisticsService _totalScanStatisticsService;
        /// <summary>
        /// How long UpdateProgress blocks once progress reaches 1.
        /// </summary>
        public readonly TimeSpan _completionDelay = TimeSpan.FromSeconds(0.5);
        private int _taskCount;
        private int _completedTaskCount;
        private int _warningTaskCount;
        private bool _inProgress;
        private double _checkProgress;

        public TotalScanPageViewModel(
            ITotalScanService totalScanService, 
            RegionContextParametersRetriever parametersRetriever, 
            TileViewModelFactoryBase<ScanActionTileBase> tileViewModelFactory,
            ITotalScanTasksTypeCollectionProvider totalScanTasksTypeCollectionProvider,
            TotalScanStatisticsService totalScanStatisticsService)
        {
            _totalScanService = Guard.EnsureArgumentIsNotNull(totalScanService);
            _parametersRetriever = Guard.EnsureArgumentIsNotNull(parametersRetriever);
            _tileViewModelFactory = Guard.EnsureArgumentIsNotNull(tileViewModelFactory);
            _totalScanTasksTypeCollectionProvider = Guard.EnsureArgumentIsNotNull(totalScanTasksTypeCollectionProvider);
            _totalScanStatisticsService = Guard.EnsureArgumentIsNotNull(totalScanStatisticsService);


            // Only available when no scan is running. The statistics event is sent after the scan
            // has been started.
            StartCheckCommand = new DelegateCommand(
                () =>
                {
                    StartScan();
                    _totalScanStatisticsService.SendClickedWithoutData(this, StartCheckCommand, nameof(StartCheckCommand));
                }, 
                () => !IsProgress);

            // Only available while a scan is running.
            CancelCheckCommand = new DelegateCommand(
                () =>
                { 
                    CancelScan();
                    _totalScanStatisticsService.SendCancelScanClicked(this, CancelCheckCommand, nameof(CancelCheckCommand));
                }, 
                () => IsProgress);
        }

        public ObservableCollection<ScanActionTileBase> ScanTiles { get; } = new ObservableCollection<ScanActionTileBase>();

        public int TaskCount
        {
            get => _taskCount;
            // Only notifies Progress bindings. The stored Progress value is recomputed only
            // through UpdateProgress.
            set => SetProperty(ref _taskCount, value, () => RaisePropertyChanged(nameof(Progress)));
        }

        public int CompletedTaskCount
        {
            get => _completedTaskCount;
            // Each change in the completed count recomputes Progress.
            set => SetProperty(ref _completedTaskCount, value, UpdateProgress);
        }

        public int WarningTaskCount
        {
            get => _warningTaskCount;
            set => SetProperty(ref _warningTaskCount, value, () => RaisePropertyChanged(nameof(HasWarningTasks)));
        }

        public bool HasWarningTasks => WarningTaskCount > 0;

        public bool IsProgress
        {
            get { return _inProgress; }
            // IsCanceled comes from the service and has no field of its own, so it is refreshed
            // whenever the progress flag is set.
            set { SetProperty(ref _inProgress, value, () => RaisePropertyChanged(nameof(IsCanceled))); }
        }

        public bool IsCanceled => _totalScanService.IsCanceled;

        public bool HasStartCheckBeenCalled => _totalScanService.HasStartCheckBeenCalled;

        public double Progress
        {
            get => _checkProgress;
            set => SetProperty(ref _checkProgress, value);
        }

        public ICommand CancelCheckCommand { get; }

        public ICommand StartCheckCommand { get; }
        
        public void Activate()
        {
            _totalScanService.CompletedTaskCountChanged += OnCompletedTaskCountChanged;
            _totalScanService.TaskStatusChanged += OnTaskStatusChanged;

            // The order matters. At this point TaskCount may still be 0, so the UpdateProgress
            // triggered by setting CompletedTaskCount can return early.
            UpdateTaskCountInfo();
            _totalScanService.IsProgressChanged += OnScanningProgressChanged;
            // Syncs IsProgress and TaskCount with the service's current state, because earlier
            // changes were missed.
            OnScanningProgressChanged(_totalScanService.IsProgress);

            // Fills in Progress now that TaskCount is known. For example, 3 completed out of 12
            // gives 0.25.
            UpdateProgress();

            var tileViewModelTypes = GetTilesTypes();
            for (int i = 0; i < tileViewModelTypes.Count; i++)
            {
                var tileViewModelType = tileViewModelTypes[i];
                // Passing i as the index keeps each tile in the same position as its task type in
                // the provider's order.
                _tileViewModelFactory.CreateAndActivateAsync(tileViewModelType, ScanTiles, index: i, onTileActivated: null);
            }
        }

        public void Deactivate()
        {
            _totalScanService.CompletedTaskCountChanged -= OnCompletedTaskCountChanged;
            _totalScanService.TaskStatusChanged -= OnTaskStatusChanged;
            _totalScanService.IsProgressChanged -= OnScanningProgressChanged;

            // The factory receives a getter for the tile collection instead of the collection
            // itself.
            _tileViewModelFactory.DeactivateAsync(() => ScanTiles);
        }

        public bool IsNavigationTarget(NavigationContext navigationContext)
        {
            // Always true, so navigation reuses this instance and does not create a new page.
            return true;
        }

        public void OnNavigatedFrom(NavigationContext navigationContext)
        {
        }

        public void OnNavigatedTo(NavigationContext navigationContext)
        {
            // A scan starts only when the parameter is both present and true.
            if (_parametersRetriever.TryExtractParameter<bool>(StartScanParameter, out var startScanParameter) && startScanParameter)
            {
                navigationContext.NavigationService.Region.Context = null;
                Tracer.TraceInformation("Start scan on navigation to total scan page");
                StartScan();
            }
        }
        
        private void StartScan()
        {
            // The counters are reset before the service starts. With TaskCount at 12, this sets
            // Progress to 0.
            CompletedTaskCount = 0;
            WarningTaskCount = 0;
            _totalScanService.StartCheck();
        }

        private void CancelScan()
        {
            _totalScanService.CancelCheck();
        }

        private void OnScanningProgressChanged(bool inProgress)
        {
            IsProgress = inProgress;
            // TaskCount is refreshed on every change of the in-progress flag, so a new scan can
            // report a different task count.
            TaskCount = _totalScanService.TaskCount;
        }

        private void OnCompletedTaskCountChanged(object sender, EventArgs _)
        {
            UpdateTaskCountInfo();
        }

        private void OnTaskStatusChanged(TotalScanTaskType taskType, ScanTaskState taskState)
        {
            UpdateTaskCountInfo();
        }

        private void UpdateTaskCountInfo()
        {
            // Both counters are always read from the service, so both events that call this simply
            // resync.
            CompletedTaskCount = _totalScanService.CompletedTaskCount;
            WarningTaskCount = _totalScanService.WarningTaskCount;
        }

        private List<Type> GetTilesTypes()
        {
            List <Type> tilesTypes = new List<Type>();
            foreach (var taskType in _totalScanTasksTypeCollectionProvider.GetTotalScanTasks())
            {
                // Guards the indexer on the next line against a task type missing from the map.
                Guard.Assert(_scanTypeToTileTypeMap.ContainsKey(taskType));
                tilesTypes.Add(_scanTypeToTileTypeMap[taskType]);
            }
            return tilesTypes;
        }

        private void UpdateProgress()
        {
            // Without tasks there is nothing to divide by, so Progress keeps its previous value.
            if (TaskCount == 0) return;
            // For example, 7 completed out of 8 gives 0.875, and 8 out of 8 gives 1.
            Progress = (double)CompletedTaskCount / TaskCount;
            if (Progress == 1)
            {
                // Blocks the calling thread for the completion delay once all tasks are complete.
                Thread.Sleep(_completionDelay);
            }
        }
    }
}
