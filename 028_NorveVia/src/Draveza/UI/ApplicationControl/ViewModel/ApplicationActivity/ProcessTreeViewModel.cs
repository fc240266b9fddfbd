/*
 * Backs a view that lists running processes either as a parent/child tree or as a flat list, hides
 * system and product processes according to two view switches, and offers commands to open rules,
 * view the run sequence, reset settings, terminate a process, open its folder or change its
 * restriction group. The constructor wires the filtered projections and commands, then queues
 * DelayedConstructor on the UI, which waits for the first process tree update before setting
 * IsLoaded. Activate and Deactivate attach and detach the event handlers, and start or stop a
 * two-second timer only once loading has finished. Each tick refreshes the tree and then the CPU,
 * memory, disk and network totals. The flattened _processCollection is shared by the memory and
 * network updates, while the CPU and disk totals read whichever ProcessCollectionTree the current
 * view type selects.
 */
using NorveVia.Kis.UI.ApplicationControl.Model;
using NorveVia.Kis.UI.ApplicationControl.Service;
using NorveVia.Kis.UI.ApplicationControl.ViewModel;
using NorveVia.Kis.UI.ApplicationControl.ViewModel.ApplicationRules;
using NorveVia.Kis.UI.Common;
using NorveVia.Kis.UI.Services;
using NorveVia.Kis.UI.Services.ApplicationControl;
using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.NativeInterop.Eka.AppCtrl.Facade.Product.Ui;
using NorveVia.Platform.NativeInterop.Eka.AppCtrl.Facade.Product.Ui.Helpers;
using NorveVia.Platform.NativeInterop.Eka.ProductPlatform.HipsFacade;
using NorveVia.Platform.NativeInterop.Eka.ProtectionStatistics.FeatureUsage;
using NorveVia.Platform.NativeInterop.Enums;
using NorveVia.Platform.NativeInterop.Enums.AppCtrl.facade.product.ui;
using NorveVia.Platform.NativeInterop.Enums.Hips;
using NorveVia.Platform.NativeInterop.Structs;
using NorveVia.Platform.NativeInterop.Structs.Hips;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.UI.Common;
using NorveVia.UI.Common.Statistic.UiEventStatistics;
using NorveVia.UI.Core;
using NorveVia.UI.Core.Shared.Statistics;
using NorveVia.UI.Core.Statistic;
using NorveVia.UI.Core.Threading;
using NorveVia.UI.Core.Visuals.Controls.TreeListBox.ViewModel;
using NorveVia.UI.Framework.Eka.Extensions.Optional;
using NorveVia.UI.Framework.Exceptions;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Framework.Threading.Timers;
using NorveVia.UI.Framework.UiKit.Interactivity;
using NorveVia.UI.Platform.Services.Settings;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using ResultCode = NorveVia.Platform.NativeInterop.Eka.ResultCode;

namespace NorveVia.Kis.UI.ApplicationControl.ViewModel.ApplicationActivity
{
    /// <summary>
    /// Process activity pane view model; its UI event statistics go to the HipsTree feature and are
    /// configured to send only once.
    /// </summary>
    [UiEventStatistics(Send = Send.OnlyOnce, StatisticsFeature = UiStatisticsFeature.HipsTree)]
    public sealed class ProcessTreeViewModel : BaseViewModel, IActivationAware
    {
        /// <summary>
        /// Null when HIPS is unavailable at construction, so every use checks for null; it then
        /// plays no part in IsApplicationControlEnabled.
        /// </summary>
        private readonly ISettingsWithEnabledAndLevel<CHipsSettings> _applicationControlSettings;
        /// <summary>
        /// Always assigned, so the firewall state alone can make application control count as
        /// enabled.
        /// </summary>
        private readonly ISettingsWithEnabledAndLevelAndDeffered<CHipsSettings> _firewallSettings;
        private readonly IProcessController _processController;
        private readonly ISystemPerformanceInfoProvider _systemPerformanceInfoProvider;
        private readonly NetworkActivityService _networkActivityService;
        private readonly ProcessTree _processTree;
        /// <summary>
        /// Tree of process items reduced to those IsTreeItemVisible accepts; used directly as the
        /// source in tree view.
        /// </summary>
        private readonly TreeModelWhereProjection<ProcessActivityTreeItem> _filteredProcessTree;
        /// <summary>
        /// Flat list built over _processCollection with the same visibility predicate; used through
        /// an adapter in list view.
        /// </summary>
        private readonly CollectionWhereProjection<ProcessActivityTreeItem> _filteredProcessList;
        /// <summary>
        /// Flattened form of the filtered tree, shared by the memory, network and per-process
        /// update code.
        /// </summary>
        private readonly ICollection<ProcessActivityTreeItem> _processCollection;
        private readonly ProductApplicationRecognizer _productApplicationRecognizer;
        private readonly ModuleOsPartChecker _moduleOsPartChecker;
        private readonly ComponentTracer Tracer = ComponentTracer.Get("ApplicationControl");
        /// <summary>
        /// Two-second UI timer; it is started only when the view is both loaded and active, and
        /// Deactivate stops it.
        /// </summary>
        private readonly ITimer _timer = TimerFactory.CreateOnUi(null, TimeSpan.FromSeconds(2d));
        private double _totalCpuUsagePercent;
        private double _totalPhysicalMemoryUsedPercent;
        private ulong _totalDiskUsage;
        private ulong _totalNetworkUsage;
        /// <summary>
        /// Becomes true after the first UpdateAsync continuation, and stays false until then.
        /// </summary>
        private bool _isLoaded;
        private ObservableCollection<object> _selectedItems;
        private bool _isSystemOrProductProcessSelected;
        private ITreeModel _processCollectionTree;
        /// <summary>
        /// Tracks whether the view is between Activate and Deactivate, so DelayedConstructor knows
        /// whether it may start the timer.
        /// </summary>
        private bool _isActive;
        private bool _canChangeSelectedApplicationGroup;
        private readonly IUiEventSender _uiEventSender;
        private readonly BaseUiEventFactory _uiEventFactory;
        private readonly ProductType _productType;
        private readonly IExplorerLauncher _explorerLauncher;

        /// <summary>
        /// productType is a value and is not guarded. Construction does no process query itself;
        /// the first load is queued through InUiAsync.
        /// </summary>
        public ProcessTreeViewModel(
            ApplicationActivityViewSettings viewSettings,
            IPlatformSettingsManager settingsManager,
            IPlatformViewNavigator viewNavigator,
            IProcessController processController,
            ISystemPerformanceInfoProvider systemPerformanceInfoProvider,
            NetworkActivityService networkActivityService,
            ApplicationManagerService applicationManager,
            ProcessTree processTree,
            ProductApplicationRecognizer productApplicationRecognizer,
            ModuleOsPartChecker moduleOsPartChecker,
            HipsAvailabilityChecker hipsAvailabilityChecker,
            ProductType productType,
            IExplorerLauncher explorerLauncher,
            IUiEventSender uiEventSender,
            BaseUiEventFactory uiEventFactory)
        {
            Guard.ArgumentIsNotNull(viewSettings);
            Guard.ArgumentIsNotNull(settingsManager);
            Guard.ArgumentIsNotNull(viewNavigator);
            Guard.ArgumentIsNotNull(processController);
            Guard.ArgumentIsNotNull(systemPerformanceInfoProvider);
            Guard.ArgumentIsNotNull(networkActivityService);
            Guard.ArgumentIsNotNull(applicationManager);
            Guard.ArgumentIsNotNull(processTree);
            Guard.ArgumentIsNotNull(productApplicationRecognizer);
            Guard.ArgumentIsNotNull(moduleOsPartChecker);
            Guard.ArgumentIsNotNull(hipsAvailabilityChecker);
            Guard.ArgumentIsNotNull(explorerLauncher);
            Guard.ArgumentIsNotNull(uiEventSender);
            Guard.ArgumentIsNotNull(uiEventFactory);

            ViewSettings = viewSettings;
            // Without HIPS, IsReadOnly keeps its default false and _applicationControlSettings
            // stays null.
            if (hipsAvailabilityChecker.IsHipsAvailable)
            {
                _applicationControlSettings = settingsManager.ApplicationControlSettings;
                HipsFacadePolicy hipsFacadePolicy = settingsManager.ApplicationControlSettingsOverFacade.GetPolicyMandatoriedFields();
                UpdateIsReadOnlyFlag(hipsFacadePolicy);
            }

            _explorerLauncher = explorerLauncher;

            _uiEventSender = uiEventSender;
            _uiEventFactory = uiEventFactory;
            _firewallSettings = settingsManager.FirewallSettings;
            _processController = processController;
            _networkActivityService = networkActivityService;
            _systemPerformanceInfoProvider = systemPerformanceInfoProvider;
            _processTree = processTree;
            // Both projections use the same IsTreeItemVisible predicate, so list view and tree
            // view hide the same processes.
            _filteredProcessTree = _processTree.Where<ProcessActivityTreeItem>(IsTreeItemVisible, ProcessActivityTreeItem.IsSystemProcessPropertyName);
            _processCollection = _filteredProcessTree.Flatten();
            _filteredProcessList = new CollectionWhereProjection<ProcessActivityTreeItem>(_processCollection, IsTreeItemVisible, ProcessActivityTreeItem.IsSystemProcessPropertyName);
            _productApplicationRecognizer = productApplicationRecognizer;
            _moduleOsPartChecker = moduleOsPartChecker;

            InsufficientRightsNotification = new InteractionRequest();
            InitializeCommands(viewNavigator, applicationManager);

            _productType = productType;
            // True only for the DaldarioInternetSecurity product type, and only when HIPS is
            // available.
            IsKlCategoryAvailable = _productType == ProductType.DaldarioInternetSecurity && hipsAvailabilityChecker.IsHipsAvailable;

            InUiAsync(DelayedConstructor);
        }

        public bool IsReadOnly { get; private set; }

        public ApplicationActivityViewSettings ViewSettings { get; set; }

        #region IActivationAware

        /// <summary>
        /// On a view that is already loaded, the enabled flag is refreshed and the timer starts
        /// with an immediate tick. Before loading, DelayedConstructor starts the timer instead.
        /// </summary>
        public void Activate()
        {
            _isActive = true;
            if (IsLoaded)
            {
                UpdateIsApplicationControlEnabledProperty();
                _timer.Start(immediate: true);
            }

            ViewSettings.PropertyChanged += OnViewSettingsPropertyChanged;
            _timer.Tick += OnTimerTick;
            if (_applicationControlSettings != null)
            {
                _applicationControlSettings.Changed += OnApplicationControlSettingsChanged;
            }
            _firewallSettings.Changed += OnFirewallSettingsChanged;
        }

        /// <summary>
        /// Stops the timer and removes each handler Activate added, so settings changes and ticks
        /// no longer reach this instance while inactive.
        /// </summary>
        public void Deactivate()
        {
            _isActive = false;
            _timer.Stop();

            ViewSettings.PropertyChanged -= OnViewSettingsPropertyChanged;
            _timer.Tick -= OnTimerTick;
            if (_applicationControlSettings != null)
            {
                _applicationControlSettings.Changed -= OnApplicationControlSettingsChanged;
            }
            _firewallSettings.Changed -= OnFirewallSettingsChanged;
        }

        #endregion IActivationAware

        #region Data properties

        public double TotalCpuUsagePercent
        {
            get => _totalCpuUsagePercent;
            // Raises a change notification on every set, including when the value has not changed,
            // so each tick notifies.
            private set
            {
                _totalCpuUsagePercent = value;
                RaisePropertyChanged(nameof(TotalCpuUsagePercent));
            }
        }

        public double TotalPhysicalMemoryUsedPercent
        {
            get => _totalPhysicalMemoryUsedPercent;
            private set
            {
                _totalPhysicalMemoryUsedPercent = value;
                RaisePropertyChanged(nameof(TotalPhysicalMemoryUsedPercent));
            }
        }

        public ulong TotalDiskUsage
        {
            get => _totalDiskUsage;
            private set
            {
                _totalDiskUsage = value;
                RaisePropertyChanged(nameof(TotalDiskUsage));
            }
        }

        public ulong TotalNetworkUsage
        {
            get => _totalNetworkUsage;
            private set
            {
                _totalNetworkUsage = value;
                RaisePropertyChanged(nameof(TotalNetworkUsage));
            }
        }

        /// <summary>
        /// An auto-property with no notifying setter; UpdateIsApplicationControlEnabledProperty
        /// raises the notification by hand.
        /// </summary>
        public bool IsApplicationControlEnabled { get; private set; }

        public bool IsLoaded
        {
            get => _isLoaded;
            private set
            {
                _isLoaded = value;
                RaisePropertyChanged(nameof(IsLoaded));
            }
        }

        public ITreeModel ProcessCollectionTree
        {
            get => _processCollectionTree;
            // Skips notification when the same instance is set again. Switching back to tree view
            // reuses _filteredProcessTree, while list view wraps a new adapter each time, so it
            // always notifies.
            private set
            {
                if (value == _processCollectionTree)
                {
                    return;
                }
                _processCollectionTree = value;
                RaisePropertyChanged(nameof(ProcessCollectionTree));
            }
        }

        public ProcessActivityTreeItem SelectedItem { get; set; }

        public ObservableCollection<object> SelectedItems
        {
            get => _selectedItems;
            // The selection flag is recomputed only when the collection is assigned, not when
            // items are added to or removed from it. A null collection counts as empty, and only
            // ProcessActivityInfo items are checked.
            set
            {
                _selectedItems = value;
                IEnumerable<object> selectedItems = _selectedItems;
                IsSystemOrProductProcessSelected = (selectedItems ?? Enumerable.Empty<object>()).OfType<ProcessActivityInfo>().Any(IsSystemOrProductProcess);
                UpdateCanChangeSelectedApplicationGroupProperty();
            }
        }

        public ProductType ProductType => _productType;

        public bool IsKlCategoryAvailable { get; }

        public bool IsSystemOrProductProcessSelected
        {
            get => _isSystemOrProductProcessSelected;
            set
            {
                _isSystemOrProductProcessSelected = value;
                RaisePropertyChanged(nameof(IsSystemOrProductProcessSelected));
            }
        }

        public bool CanChangeSelectedApplicationGroup
        {
            get => _canChangeSelectedApplicationGroup;
            // Notifies only when the value actually changes.
            private set
            {
                if (_canChangeSelectedApplicationGroup == value)
                {
                    return;
                }
                _canChangeSelectedApplicationGroup = value;
                RaisePropertyChanged(nameof(CanChangeSelectedApplicationGroup));
            }
        }
        #endregion Data properties

        #region Commands

        /// <summary>
        /// The command properties are assigned once, in InitializeCommands during construction.
        /// </summary>
        public ICommand ShowRunSequence { get; private set; }

        public ICommand ShowApplicationRules { get; private set; }

        public ICommand RestoreSettings { get; private set; }

        public ICommand TerminateProcess { get; private set; }

        public ICommand OpenFolder { get; private set; }

        public ICommand SetLowRestrictionGroupCommand { get; private set; }

        public ICommand SetTrustedRestrictionGroupCommand { get; private set; }

        public ICommand SetHighRestrictionGroupCommand { get; private set; }

        public ICommand SetUntrustedRestrictionGroupCommand { get; private set; }

        #endregion

        #region Interactivity

        /// <summary>
        /// Assigned after TerminateProcess is built. The command's lambda reads this property only
        /// when it runs, so the order is harmless.
        /// </summary>
        public ConfirmationRequest TerminateMicrosoftApplicationRequest { get; private set; }

        public InteractionRequest InsufficientRightsNotification { get; }

        #endregion

        /// <summary>
        /// The continuation runs on the UI synchronization context captured here, and it runs
        /// whether UpdateAsync succeeds or fails. UpdateProcessCollectionTree must come before
        /// UpdateSummaryData, which reads ProcessCollectionTree.
        /// </summary>
        private void DelayedConstructor()
        {
            _processTree.UpdateAsync()
                .ContinueWith(_ =>
                {
                    IsLoaded = true;
                    if (_isActive)
                    {
                        UpdateIsApplicationControlEnabledProperty();
                        // Started without an immediate tick, because the summary data is computed
                        // right below.
                        _timer.Start();
                    }
                    UpdateProcessCollectionTree();
                    UpdateSummaryData();
                },
                TaskScheduler.FromCurrentSynchronizationContext());
        }

        /// <summary>
        /// Any one of the five disallow bits makes the view read-only. For example, a policy
        /// holding only disallow_change_run_mode gives a nonzero mask, so IsReadOnly is true.
        /// </summary>
        private void UpdateIsReadOnlyFlag(HipsFacadePolicy hipsPolicy)
        {
            Tracer.TraceInformation("HipsPolicy: " + hipsPolicy.ToString());

            const HipsFacadePolicy disallowChangeHipsStateFlag = HipsFacadePolicy.disallow_change_enable_protection
                                                                 | HipsFacadePolicy.disallow_change_set_privacy_mode
                                                                 | HipsFacadePolicy.disallow_change_privacy_mode
                                                                 | HipsFacadePolicy.disallow_change_set_run_mode
                                                                 | HipsFacadePolicy.disallow_change_run_mode;
            IsReadOnly = (hipsPolicy & disallowChangeHipsStateFlag) != 0;
        }

        /// <summary>
        /// The can-execute predicates differ by command. Rules exclude both system and product
        /// processes, and run sequence, restore and open folder exclude only system processes; all
        /// four also require !IsReadOnly. Terminate ignores IsReadOnly. The restriction group
        /// commands check only IsReadOnly, not CanChangeSelectedApplicationGroup.
        /// </summary>
        private void InitializeCommands(IPlatformViewNavigator viewNavigator, ApplicationManagerService applicationManager)
        {
            ShowApplicationRules =
                CommandBuilder.GetCommandWithParamsForSingle<ProcessActivityInfo>
                (
                    process => viewNavigator.TryShowApplicationRulesEdit(process.ApplicationInfo.Id),
                    process => !IsReadOnly && IsNotSystemOrProductProcess(process)
                );

            ShowRunSequence =
                CommandBuilder.GetCommandWithParamsForSingle<ProcessActivityInfo>
                (
                    (process) => viewNavigator.ShowApplicationRunSequence(process.UniqueId, _processTree),
                    process => !IsReadOnly && IsNotSystemProcess(process)
                );

            RestoreSettings =
                CommandBuilder.GetCommandWithParamsForSingle<ProcessActivityInfo>
                (
                    (process) => { applicationManager.ResetApplicationSettings(process.ApplicationInfo.Id); },
                    process => !IsReadOnly && IsNotSystemProcess(process)
                );

            TerminateProcess =
                CommandBuilder.GetCommandForAny<ProcessActivityInfo>
                (
                    (process) =>
                    {
                        // With no module signature info the option is empty, LiftToNullable gives
                        // null and GetValueOrDefault gives false, so the process is terminated
                        // without a prompt. A prompt is shown only when the signature info exists
                        // and the module checks as part of the OS.
                        bool isNeedConfirmation = process.ApplicationInfo.GetModuleSignatureInfoOption()
                            .LiftToNullable(moduleSignatureInfo => _moduleOsPartChecker.IsModulePartOfOs(process.ApplicationInfo.Path, moduleSignatureInfo))
                            .GetValueOrDefault();
                        if (isNeedConfirmation)
                        {
                            Tracer.TraceInformation($"Need confirmation to terminate system process id={process.UniqueId}");
                            // The first callback runs on confirmation and terminates the process;
                            // the second only logs the cancel.
                            TerminateMicrosoftApplicationRequest.Raise(() => Terminate(process),
                                                                       () => Tracer.TraceInformation("Terminate canceled by user"));
                        }
                        else
                        {
                            Terminate(process);
                        }
                    },
                    process => IsNotSystemOrProductProcess(process)
                );
            TerminateMicrosoftApplicationRequest = new ConfirmationRequest();

            OpenFolder =
                CommandBuilder.GetCommandWithParamsForSingle<ProcessActivityInfo>
                (
                    process => _explorerLauncher.OpenWithFocusOnFile(process.ApplicationInfo.Path),
                    process => !IsReadOnly && IsNotSystemProcess(process)
                );

            // Each restriction group command just assigns the group to the process's
            // ApplicationInfo.
            SetTrustedRestrictionGroupCommand =
                CommandBuilder.GetCommandForAny<ProcessActivityInfo>
                (
                    app => SetRestrictionGroup(app, RestrictionGroup.Trusted),
                    a => !IsReadOnly
                );
            SetLowRestrictionGroupCommand =
                CommandBuilder.GetCommandForAny<ProcessActivityInfo>
                (
                    app => SetRestrictionGroup(app, RestrictionGroup.Low),
                    a => !IsReadOnly
                );
            SetHighRestrictionGroupCommand =
                CommandBuilder.GetCommandForAny<ProcessActivityInfo>
                (
                    app => SetRestrictionGroup(app, RestrictionGroup.High),
                    a => !IsReadOnly
                );
            SetUntrustedRestrictionGroupCommand =
                CommandBuilder.GetCommandForAny<ProcessActivityInfo>
                (
                    app => SetRestrictionGroup(app, RestrictionGroup.Untrusted),
                    a => !IsReadOnly
                );
        }

        /// <summary>
        /// ViewType picks the source: ListView wraps the filtered flat list in a new adapter, and
        /// TreeView reuses the filtered tree. Any other value throws UnexpectedValueException.
        /// </summary>
        private void UpdateProcessCollectionTree()
        {
            ITreeModel processCollectionTree;
            switch (ViewSettings.ViewType)
            {
                case ActivityViewType.ListView:
                    processCollectionTree = new EnumerableToTreeModelAdapter(_filteredProcessList);
                    break;
                case ActivityViewType.TreeView:
                    processCollectionTree = _filteredProcessTree;
                    break;
                default:
                    throw new UnexpectedValueException(ViewSettings.ViewType);
            }
            ProcessCollectionTree = processCollectionTree;
        }

        private void UpdateIsApplicationControlEnabledProperty()
        {
            // Either setting being enabled is enough. When HIPS is unavailable, the null
            // application control settings count as false.
            IsApplicationControlEnabled = (_applicationControlSettings?.Enabled ?? false) || _firewallSettings.Enabled;
            RaisePropertyChanged(nameof(IsApplicationControlEnabled));
            UpdateCanChangeSelectedApplicationGroupProperty();
        }
        
        /// <summary>
        /// For example, if control is enabled but a system process is selected, the result is
        /// false.
        /// </summary>
        private void UpdateCanChangeSelectedApplicationGroupProperty()
        {
            CanChangeSelectedApplicationGroup = IsApplicationControlEnabled && !IsSystemOrProductProcessSelected;
        }

        /// <summary>
        /// A view type change swaps the source. A change to either visibility switch refreshes both
        /// projections so the predicate is evaluated again. Other property names are ignored.
        /// </summary>
        private void OnViewSettingsPropertyChanged(object sender, PropertyChangedEventArgs eventArgs)
        {
            switch (eventArgs.PropertyName)
            {
                case nameof(ApplicationActivityViewSettings.ViewType):
                    UpdateProcessCollectionTree();
                    break;

                case nameof(ApplicationActivityViewSettings.ShowKisProcesses):
                case nameof(ApplicationActivityViewSettings.ShowSystemProcesses):
                    _filteredProcessTree.Refresh();
                    _filteredProcessList.Refresh();
                    break;

                default:
                    break;
            }
        }

        private void OnFirewallSettingsChanged(object sender, EventArgs e)
        {
            UpdateIsApplicationControlEnabledProperty();
        }

        private void OnApplicationControlSettingsChanged(object sender, EventArgs e)
        {
            UpdateIsApplicationControlEnabledProperty();
        }

        /// <summary>
        /// The tree update is asynchronous, and the summary waits for it on the UI context.
        /// UpdateNetworkData runs at once against the collection as it stood before this tick's
        /// update.
        /// </summary>
        private void OnTimerTick(ITimer timer)
        {
            _processTree.UpdateAsync().ContinueWith(t => UpdateSummaryData(), TaskScheduler.FromCurrentSynchronizationContext());

            UpdateNetworkData();
        }

        /// <summary>
        /// Leaves the previous values in place if the query returns a nonzero code or reports zero
        /// total memory, which also avoids dividing by zero.
        /// </summary>
        private void UpdatePhysicalMemoryPercent()
        {
            SystemPerformanceInfo systemPerformanceInfo;
            ResultCode result = _systemPerformanceInfoProvider.GetSystemPerformanceInfo(out systemPerformanceInfo);
            if (result != 0)
            {
                return;
            }

            if (systemPerformanceInfo.PhysicalMemoryTotal == 0)
            {
                return;
            }

            // A fraction from 0 to 1, not a percentage. For example, 16 GB total and 4 GB
            // available give (16 - 4) / 16 = 0.75.
            TotalPhysicalMemoryUsedPercent = (double)(systemPerformanceInfo.PhysicalMemoryTotal - systemPerformanceInfo.PhysicalMemoryAvailable) /
                systemPerformanceInfo.PhysicalMemoryTotal;

            // The ToList snapshot lets ForEach be used. Each process's share is also a fraction of
            // total physical memory.
            _processCollection.ToList().ForEach(p => p.RuntimeInfo.MemoryUsagePercent = (double)p.RuntimeInfo.MemoryUsage / systemPerformanceInfo.PhysicalMemoryTotal);
        }

        private void UpdateSummaryData()
        {
            UpdatePhysicalMemoryPercent();
            // Only running items in the current view are summed, and the total is capped at 1. For
            // example, 0.4 + 0.5 + 0.3 = 1.2 becomes 1.
            TotalCpuUsagePercent = Math.Min(ProcessCollectionTree.Flatten<ProcessActivityTreeItem>().Sum(processActivityTreeItem => processActivityTreeItem.RuntimeInfo.IsRunning ? processActivityTreeItem.RuntimeInfo.CpuUsagePercent : 0), 1);
            // Disk usage is summed as long and cast back to ulong, counting only running items.
            TotalDiskUsage = (ulong)ProcessCollectionTree.Flatten<ProcessActivityTreeItem>().Sum(processActivityTreeItem => processActivityTreeItem.RuntimeInfo.IsRunning ? (long)processActivityTreeItem.RuntimeInfo.DiskUsage : 0);

            // Per-item disk share is on a 0 to 100 scale, unlike the CPU and memory fractions, and
            // it is computed for every item, running or not. For example, 50 out of a total of 200
            // gives 25.0. A zero total gives 0.
            ProcessCollectionTree.ForEachAsDepthFirst<ProcessActivityTreeItem>(processActivityTreeItem =>
                                                           processActivityTreeItem.RuntimeInfo.DiskUsagePercent = TotalDiskUsage != 0 ?
                                                           processActivityTreeItem.RuntimeInfo.DiskUsage * 100.0 / TotalDiskUsage : 0.0);
        }

        private bool IsTreeItemVisible(ProcessActivityTreeItem processActivityTreeItem)
        {
            bool isSystemProcess = processActivityTreeItem.IsSystemProcess;
            bool isProductProcess = IsProductProcess(processActivityTreeItem);
            // An ordinary process is always shown. A system process is shown when
            // ShowSystemProcesses is on, and a product process when ShowKisProcesses is on. A
            // process that is both is shown if either switch is on.
            return !((isProductProcess || isSystemProcess) && !(ViewSettings.ShowSystemProcesses && isSystemProcess))
                || (ViewSettings.ShowKisProcesses && isProductProcess);
        }

        /// <summary>
        /// Product membership is decided from the application's executable path alone.
        /// </summary>
        private bool IsProductProcess(ProcessActivityInfo processActivityTreeItem) => _productApplicationRecognizer.IsProductApplication(processActivityTreeItem.ApplicationInfo.Path);

        /// <summary>
        /// Every speed is reset first, so processes missing from the statistics list show zero.
        /// </summary>
        private void UpdateNetworkData()
        {
            foreach (var processActivityTreeItem in _processCollection)
            {
                processActivityTreeItem.NetworkInfo.ResetSpeed();
            }

            var applicationStatistics = _networkActivityService.GetAppStatisticsList();
            foreach (AppStatistics appStatistics in applicationStatistics)
            {
                // Statistics are matched by PID against item Id with a linear search. Entries with
                // no matching item are skipped by the null-conditional call.
                ProcessActivityTreeItem processTreeItemViewModel = _processCollection.FirstOrDefault(p => p.Id == (long)appStatistics.PID);
                processTreeItemViewModel?.NetworkInfo.UpdateSpeed(
                    (ulong)appStatistics.Connections.Sum(c => (long)c.InBytes),
                    (ulong)appStatistics.Connections.Sum(c => (long)c.OutBytes));
            }

            // Only running processes count toward the network total.
            TotalNetworkUsage = (ulong)_processCollection.Where(p => p.RuntimeInfo.IsRunning).Sum(p => (long)p.NetworkInfo.TotalSpeedBytesPerSec);
        }

        private void SetRestrictionGroup(ProcessActivityInfo processActivityInfo, RestrictionGroup restrictionGroup) => processActivityInfo.ApplicationInfo.RestrictionGroup = restrictionGroup;

        /// <summary>
        /// A null item is not a system process. An item whose ApplicationInfo is the
        /// NullApplicationInfoViewModel sentinel is, so commands gated on IsNotSystemProcess are
        /// disabled for it.
        /// </summary>
        private static bool IsSystemProcess(ProcessActivityInfo processActivityInfo)
        {
            if (processActivityInfo == null)
            {
                return false;

            }
            ApplicationInfoViewModel applicationInfoViewModel = processActivityInfo.ApplicationInfo;
            return applicationInfoViewModel == ApplicationInfoViewModel.NullApplicationInfoViewModel
                || applicationInfoViewModel.Id.IsSystemApplicationId();
        }

        private static bool IsNotSystemProcess(ProcessActivityInfo processActivityInfo)
            => !IsSystemProcess(processActivityInfo);

        private bool IsSystemOrProductProcess(ProcessActivityInfo processActivityInfo)
            => IsSystemProcess(processActivityInfo) || IsProductProcess(processActivityInfo);

        private bool IsNotSystemOrProductProcess(ProcessActivityInfo processActivityInfo)
            => !IsSystemOrProductProcess(processActivityInfo);

        private void Terminate(ProcessActivityInfo process)
        {
            // The result code is logged whatever it is; success and other failures produce no UI
            // notification.
            ResultCode resultCode = _processController.Terminate(process.UniqueId);
            Tracer.TraceInformation($"TerminateProcess id={process.UniqueId}. ResultCode={resultCode}");

            // The notification is raised only when the controller denies access.
            if (resultCode == ResultCode.eAccessDenied)
            {
                InsufficientRightsNotification.Raise();
            }
        }

        /// <summary>
        /// Sends a Viewed statistics event for the Menu group, tagged with the runtime type of the
        /// view that opened the menu and the Running pane.
        /// </summary>
        public void OnContextMenuOpened(object view)
        {
            UiEvent uiEvent = _uiEventFactory.CreateWindowShownEvent(this, EventAction.Viewed, EventGroup.Menu, UiStatisticsFeature.HipsTree, builder =>
            {
                builder.AppendViewType(view.GetType());
                builder.AppendEnum(PaneType.Running);
            });
            _uiEventSender.Send(uiEvent);
        }
    }
}
