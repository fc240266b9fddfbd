/*
 * Keeps a dashboard tile's view of the product's scan tasks. It wraps each task that
 * ScanTaskManager exposes in a ScanTaskViewModel, works out which of them are running, and raises
 * a completion summary when the full or critical scan finishes. Initialize rebuilds the per-task
 * fields, and UpdateTileState derives CurrentScans and the running flags from them. The
 * constructor, Activate and task-list changes all run Initialize again. Activate then attaches the
 * handlers. Deactivate detaches the handlers and clears the fields, so Activate must run again
 * before the tile is used.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;
using System.Windows.Threading;
using NorveVia.Kis.UI.Dashboard.Executing.Executers;
using NorveVia.Kis.UI.Scan.ViewModel.Common;
using NorveVia.Kis.UI.Services;
using NorveVia.Kis.UI.Services.Scan;
using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.Platform.UI.Scan.ViewModel;
using NorveVia.Platform.UI.Shell.ProgressTaskBar;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.Platform.UI.Shell.Services.Extensions;
using NorveVia.Platform.UI.Shell.Services.ProductFeatures;
using NorveVia.Platform.UI.Shell.TotalScan;
using NorveVia.UI.Core.Statistic;
using NorveVia.UI.Framework;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Framework.UiKit.Interactivity;
using NorveVia.UI.Framework.UiKit.Threading;
using NorveVia.UI.Framework.Threading.Executing;
using NorveVia.UI.Framework.UiKit.Threading.Tasks;
using NorveVia.UI.Common.Services.Purchase.Scenarios;
using NorveVia.Kis.UI.Services.Extensions;

using FeatureId = NorveVia.Platform.UI.Shell.Services.FeatureId;
using ProfileState = NorveVia.Platform.NativeInterop.Enums.TaskManager.ProfileState;
using ScanTaskType = NorveVia.Kis.UI.Services.ScanTaskType;

namespace NorveVia.Kis.UI.Dashboard.ActionTiles.ViewModel
{
    [UiEventStatistics]
    public sealed class ScanActionsTileViewModel : ActionTileViewModel
    {
        private readonly IScanInfoProviderService _scanInfoProviderService;
        private readonly ScanTaskManager _scanTaskManager;
        private readonly ScanTaskViewModelFactory _scanTaskViewModelFactory;
        private readonly IProductFeature _productFeature;
        /// <summary>
        /// Only the running subset of the scans, recomputed on each UpdateTileState.
        /// </summary>
        private ScanTaskViewModel[] _currentScans;
        private ScanTaskViewModel _fullScan;
        private ScanTaskViewModel _criticalScan;
        private ScanTaskViewModel _customAreaScan;
        private ScanTaskViewModel _idleScan;
        private ScanTaskViewModel _removablesScan;
        private ScanTaskViewModel _qScan;
        private ScanTaskViewModel _vulnerabilityScan;
        private ScanTaskViewModel _advancedDisinfection;
        /// <summary>
        /// Null when the manager exposes no context scans; GetCommonTasks then adds nothing for
        /// them.
        /// </summary>
        private ScanTaskViewModel[] _contextScans;
        private ProductType _productType;
        /// <summary>
        /// Lazy, so the total scan service is created only when a completion event first needs it
        /// in ScanTask_TaskStateChanged.
        /// </summary>
        private readonly Lazy<ITotalScanService> _totalScanServiceFunc;

        public ScanActionsTileViewModel(IViewNavigator viewNavigator, IScanInfoProviderService scanInfoProviderService,
            ScanTaskManager scanTaskManager, ScanTaskViewModelFactory scanTaskViewModelFactory, IUnifiedInfo unifiedInfo,
            IProductFeaturesProvider featuresProvider, ProductType productType, Lazy<ITotalScanService> totalScanServiceFunc)
        {
            Guard.ArgumentIsNotNull(viewNavigator);
            Guard.ArgumentIsNotNull(scanInfoProviderService);
            Guard.ArgumentIsNotNull(scanTaskViewModelFactory);
            Guard.ArgumentIsNotNull(scanTaskManager);
            Guard.ArgumentIsNotNull(unifiedInfo);
            Guard.ArgumentIsNotNull(featuresProvider);
            Guard.ArgumentIsNotNull(productType);
            Guard.ArgumentIsNotNull(totalScanServiceFunc);

            UnifiedInfo = unifiedInfo;
            _viewNavigator = viewNavigator;
            _scanInfoProviderService = scanInfoProviderService;
            _scanTaskManager = scanTaskManager;
            _scanTaskViewModelFactory = scanTaskViewModelFactory;
            // Looked up once; IsEnabled reads its blocked flag and OnFeatureStateChanged
            // re-notifies bindings when it changes.
            _productFeature = featuresProvider.GetFeatureById(FeatureId.Scan);
            _productType = productType;
            _totalScanServiceFunc = totalScanServiceFunc;
            ShowScanManager = new DelegateCommand(()=>_viewNavigator.ShowScan(EmptyPurchaseScenario.Instance));
            // Builds the scan view models and CurrentScans up front so bindings have values before
            // Activate, though no events are handled until Activate subscribes.
            RecalculateState();
        }

        public override bool IsEnabled
        {
            get { return !_productFeature.IsBlocked; }
            // The assigned value is ignored; the enabled state comes only from the scan feature's
            // blocked flag.
            set {}
        }

        /// <summary>
        /// Re-raised in UpdateTileState so bindings that take the whole view model re-evaluate.
        /// </summary>
        public ScanActionsTileViewModel Self => this;
        public IUnifiedInfo UnifiedInfo { get; }
        /// <summary>
        /// Reads _criticalScan on each get, so it follows the instance that the latest Initialize
        /// created.
        /// </summary>
        public ICommand StartCriticalAreaScan => _criticalScan.StartTask;
        public ICommand ShowScanManager { get; }
        public InteractionRequest InteractionRequest { get; } = new InteractionRequest();
        public bool IsRunning => _scanInfoProviderService.IsProgressDisplayed;
        public int RunningTasks => _scanInfoProviderService.ActiveTasksCount;
        public ScanTaskViewModel CriticalScan => _criticalScan;
        public ScanTaskViewModel FullScan => _fullScan;

        public ScanTaskViewModel[] CurrentScans
        {
            get
            {
                return _currentScans;
            }
            private set
            {
                _currentScans = value;
                RaisePropertyChanged(nameof(CurrentScans));
            }
        }

        public override void Activate()
        {
            // Initialize runs again here because Deactivate cleared the fields; fresh view models
            // must exist before handlers attach to FullScan and CriticalScan.
            Executers.InUiSync(() =>
            {
                Initialize();
                FullScan.TaskStateChanged += ScanTask_TaskStateChanged;
                CriticalScan.TaskStateChanged += ScanTask_TaskStateChanged;
                _scanInfoProviderService.StateChanged += OnActiveTasksCountChanged;
                _scanTaskManager.TaskListChanged += OnTaskListChanged;
                _productFeature.StateChanged += OnFeatureStateChanged;
                UpdateTileState();
            });
        }

        public override void Deactivate()
        {
            Executers.InUiSync(() =>
            {
                Tracer.TraceInformation(
                    $"Scan actions tile deactivated. Stack trace: {Environment.StackTrace}");
                _productFeature.StateChanged -= OnFeatureStateChanged;
                _scanTaskManager.TaskListChanged -= OnTaskListChanged;
                _scanInfoProviderService.StateChanged -= OnActiveTasksCountChanged;
                // The null checks let a second Deactivate pass after the fields were already
                // cleared.
                if (FullScan != null)
                {
                    FullScan.TaskStateChanged -= ScanTask_TaskStateChanged;
                }
                if (CriticalScan != null)
                {
                    CriticalScan.TaskStateChanged -= ScanTask_TaskStateChanged;
                }
                // Dropping these references lets Activate start from new instances built by
                // Initialize.
                _criticalScan = null;
                _fullScan = null;
                _idleScan = null;
                _customAreaScan = null;
                _contextScans = null;
                _removablesScan = null;
                _qScan = null;
                _vulnerabilityScan = null;
                _advancedDisinfection = null;
            });
        }

        protected override void PrimaryAction()
        {
            // A new critical area scan is not started while any scan progress is displayed.
            if (IsRunning)
            {
                return;
            }
            // After Deactivate _criticalScan is null, so this does nothing.
            _criticalScan?.StartTask.Execute(null);
        }

        private void OnFeatureStateChanged(object sender, EventArgs e)
        {
            RaisePropertyChanged(nameof(IsEnabled));
        }

        private void ScanTask_TaskStateChanged(object sender, EventArgs e)
        {
            // Only the full and critical scan view models subscribe this handler, so the sender is
            // one of them.
            var senderScanTask = ((ScanTaskViewModel)sender);
            var isQscanSmartScan = false;
            // On ZENNONIX products the total scan service is never resolved, and the summary is never
            // suppressed.
            if (!_productType.IsZennonix())
            {
                var totalScanService = _totalScanServiceFunc.Value;
                // Example: TaskCount 3, CompletedTaskCount 3, no modal window shown yet and a
                // QScan sender suppresses the summary; with CompletedTaskCount 2 the summary is
                // raised as usual.
                isQscanSmartScan = !totalScanService.HasShownModalWindow &&
                    totalScanService.TaskCount > 0 &&
                    totalScanService.CompletedTaskCount == totalScanService.TaskCount &&
                    senderScanTask.ScanTaskType == ScanTaskType.QScan;
            }

            Tracer.TraceInformation($"Quick scan run as part of smart scan: {isQscanSmartScan}");

            if (!isQscanSmartScan)
            {
                // A null ScanTask matches no case, and other states such as a running scan also
                // fall through, so a summary is raised only for a completed or failed scan.
                switch (senderScanTask.ScanTask?.ProfileState)
                {
                    case ProfileState.COMPLETED:
                    case ProfileState.FAILED:
                        // These flags are used only in the trace message below.
                        var reportHasThreatCount = senderScanTask.ThreatCount.HasValue;
                        var reportHasNotProcessedThreatCount = senderScanTask.NotProcessedThreatCount.HasValue;

                        var viewModel = new ScanStatisticViewModel(senderScanTask);
                        Tracer.TraceMethodFinish(
                            $"Raise scan completion interaction request (ScanState={viewModel.ScanState}; hasThreatCount={reportHasThreatCount}; hasNotProcessedThreatCount={reportHasNotProcessedThreatCount})",
                            nameof(ScanTask_TaskStateChanged));
                        
                        // Hands the statistics to whatever view handles this interaction request,
                        // which presents the completion summary.
                        InteractionRequest.Raise(viewModel);
                        break;
                }
            }

            // The tile is refreshed whether or not a summary was raised.
            UpdateTileState();
        }

        private void OnActiveTasksCountChanged(object sender, EventArgs e)
        {
            // Unlike the other handlers, this one posts the refresh to the UI thread
            // asynchronously instead of updating directly.
            InUiAsync(UpdateTileState);
        }

        private void RecalculateState()
        {
            Tracer.TraceInformation("Recalculate scan actions tile state");
            Initialize();
            UpdateTileState();
        }

        private void OnTaskListChanged()
        {
            // Detaches from the current instances before RecalculateState replaces them; otherwise
            // the old view models would keep invoking the handler.
            if (FullScan != null)
            {
                FullScan.TaskStateChanged -= ScanTask_TaskStateChanged;
            }
            if (CriticalScan != null)
            {
                CriticalScan.TaskStateChanged -= ScanTask_TaskStateChanged;
            }
            RecalculateState();
            // Initialize always creates new full and critical scan view models, so these
            // subscriptions attach to non-null instances.
            FullScan.TaskStateChanged += ScanTask_TaskStateChanged;
            CriticalScan.TaskStateChanged += ScanTask_TaskStateChanged;
        }

        private void Initialize()
        {
            Tracer.TraceInformation(
                $"Start initialize scan actions tile. Stack trace: {Environment.StackTrace}");

            // Critical, full and idle scans are wrapped unconditionally; the optional ones are
            // reset to null and recreated only if the manager still exposes them, so removed tasks
            // disappear from the tile.
            _criticalScan = _scanTaskViewModelFactory
                .CreateScanTaskViewModel(_scanTaskManager.CriticalAreaScan);
            _fullScan = _scanTaskViewModelFactory
                .CreateScanTaskViewModel(_scanTaskManager.FullScan);
            _idleScan = _scanTaskViewModelFactory.CreateScanTaskViewModel(_scanTaskManager.IdleScan);
            _removablesScan = null;
            _qScan = null;
            _vulnerabilityScan = null;
            _customAreaScan = null;
            _advancedDisinfection = null;
            _contextScans = null;

            if (_scanTaskManager.RemovableScan != null)
            {
                Tracer.TraceInformation("Add removable scan to tile");
                _removablesScan = _scanTaskViewModelFactory
                    .CreateScanTaskViewModel(_scanTaskManager.RemovableScan);
            }

            if (_scanTaskManager.QScan != null)
            {
                Tracer.TraceInformation("Add removable Qscan to tile");
                _qScan = _scanTaskViewModelFactory
                    .CreateScanTaskViewModel(_scanTaskManager.QScan);
            }

            if (_scanTaskManager.VulnerabilityScan != null)
            {
                Tracer.TraceInformation("Add vulnerability scan to tile");
                _vulnerabilityScan = _scanTaskViewModelFactory
                    .CreateScanTaskViewModel(_scanTaskManager.VulnerabilityScan);
            }

            if (_scanTaskManager.CustomScan != null)
            {
                Tracer.TraceInformation("Add custom scan to tile");
                _customAreaScan = _scanTaskViewModelFactory
                    .CreateScanTaskViewModel(_scanTaskManager.CustomScan);
            }

            // AdvancedDisinfection is a nullable value, hence HasValue and Value rather than a
            // null check.
            if (_scanTaskManager.AdvancedDisinfection.HasValue)
            {
                Tracer.TraceInformation("Add advanced disinfection to tile");
                _advancedDisinfection = _scanTaskViewModelFactory
                    .CreateScanTaskViewModel(_scanTaskManager.AdvancedDisinfection.Value);
            }

            if (_scanTaskManager.ContextScans != null)
            {
                Tracer.TraceInformation("Add context scans to tile");

                var contextScans = new List<ScanTaskViewModel>();

                // Each context task gets its own view model; an empty collection yields an empty
                // array, not null.
                foreach (LiveScanTask task in _scanTaskManager.ContextScans)
                {
                    contextScans.Add(_scanTaskViewModelFactory.CreateScanTaskViewModel(task));
                }

                _contextScans = contextScans.ToArray();
            }

            // Every scan-backed property may now point to a new instance, so all bindings are
            // refreshed.
            RaiseAllPropertiesChanged();
            Tracer.TraceInformation("End initialize scan actions tile");
        }

        private void UpdateTileState()
        {
            // The CurrentScans setter raises its own change notification.
            CurrentScans = CurrentScanFactory();

            RaisePropertyChanged(nameof(RunningTasks));
            RaisePropertyChanged(nameof(IsRunning));
            RaisePropertyChanged(nameof(Self));
        }

        private ScanTaskViewModel[] CurrentScanFactory()
        {
            // Example: if only the full scan and QScan are running, this returns those two, full
            // scan first, following the order of GetCommonTasks.
            return GetCommonTasks().Where(IsTaskRunning).ToArray();
        }

        private IEnumerable<ScanTaskViewModel> GetCommonTasks()
        {
            // Fixed order: critical, full, custom, idle, removables, QScan, vulnerability,
            // advanced disinfection, then any context scans; null entries are kept here and
            // removed by IsTaskRunning.
            var scans = new List<ScanTaskViewModel>
            {
                _criticalScan, _fullScan, _customAreaScan, _idleScan, _removablesScan, _qScan, _vulnerabilityScan, _advancedDisinfection
            };
            if (_contextScans != null)
            {
                scans.AddRange(_contextScans);
            }

            return scans;
        }

        /// <summary>
        /// Null entries count as not running.
        /// </summary>
        private static bool IsTaskRunning(ScanTaskViewModel t) => t?.IsRunning??false;
    }
}
