/*
 * Shows the applications known to application control in a UI region, with a full activity view
 * and a startup view, and keeps their running state and trust flags current. When the region is
 * navigated to, the code subscribes to settings and region changes and reads the pane type from
 * the region context. That pane type either refilters the cached list or starts a load. A load
 * builds the list and queries running processes in parallel on the thread pool, then joins both on
 * the UI synchronization context. There it fills the cache, the visible list, the running flags
 * and the trust flags, and starts a two-second poll of running processes. Commands act on selected
 * entries and are disabled when policy makes the settings read-only.
 */
using NorveVia.Kis.UI.Services.ApplicationControl;
using NorveVia.Kis.UI.Services.Settings.TrustedApplications;
using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.Kis.UI.ApplicationControl.Service;
using NorveVia.Kis.UI.ApplicationControl.Service.ApplicationActivity;
using NorveVia.Kis.UI.Common;
using NorveVia.Platform.NativeInterop.Enums.AppCtrl.facade.product.ui;
using NorveVia.Platform.NativeInterop.Enums.Hips;
using NorveVia.Platform.NativeInterop.Eka.AppCtrl.Facade.Product.Ui;
using NorveVia.Platform.NativeInterop.Eka.ProductPlatform.HipsFacade;
using NorveVia.Platform.NativeInterop.Eka.ProtectionStatistics.FeatureUsage;
using NorveVia.Platform.NativeInterop.Structs;
using NorveVia.Platform.NativeInterop.Structs.Hips;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.UI.Common.Statistic.UiEventStatistics;
using NorveVia.UI.Core;
using NorveVia.UI.Core.Shared.Statistics;
using NorveVia.UI.Core.Statistic;
using NorveVia.UI.Framework.Eka.Optional;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Log.InterpolatedStringHandlers;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Framework.Threading.Timers;
using NorveVia.UI.Framework.UiKit.Interactivity;
using NorveVia.UI.Platform.Services.Settings;
using NorveVia.UI.Core.Threading;
using Prism.Regions;
using ITimer = NorveVia.UI.Framework.Threading.Timers.ITimer;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Input;

namespace NorveVia.Kis.UI.ApplicationControl.ViewModel.ApplicationActivity
{
    // Option<T> stands in NorveVia.UI.Core too; this file uses the Eka one.
    using NorveVia.UI.Framework.Eka.Optional;
    /// <summary>
    /// Statistics are sent on demand; OnContextMenuOpened builds and sends a window-shown event
    /// explicitly.
    /// </summary>
    [UiEventStatistics(
        Send = NorveVia.UI.Core.Statistic.Send.OnDemand,
        StatisticsFeature = NorveVia.UI.Core.Shared.Statistics.UiStatisticsFeature.Nanny)]
    public sealed class ApplicationListViewModel : BaseViewModel, INavigationAware, IRegionMemberLifetime
    {
        public ApplicationListViewModel(
            IViewNavigator viewNavigator,
            IPlatformSettingsManager settingsManager,
            ApplicationManagerService applicationManager,
            ApplicationListBuilder applicationListBuilder,
            IProcessController processController,
            ProductApplicationRecognizer productApplicationRecognizer,
            HipsAvailabilityChecker hipsAvailabilityChecker,
            IExplorerLauncher explorerLauncher,
            IUiEventSender uiEventSender,
            BaseUiEventFactory uiEventFactory)
            : base("ApplicationControl")
        {
            Guard.ArgumentIsNotNull(viewNavigator);
            Guard.ArgumentIsNotNull(settingsManager);
            Guard.ArgumentIsNotNull(applicationManager);
            Guard.ArgumentIsNotNull(applicationListBuilder);
            Guard.ArgumentIsNotNull(processController);
            Guard.ArgumentIsNotNull(productApplicationRecognizer);
            Guard.ArgumentIsNotNull(hipsAvailabilityChecker);
            Guard.ArgumentIsNotNull(explorerLauncher);
            Guard.ArgumentIsNotNull(uiEventSender);
            Guard.ArgumentIsNotNull(uiEventFactory);

            // Application control settings and the read-only flag are set only when HIPS is
            // available. Otherwise _applicationControlSettings stays null and IsReadOnly stays
            // false, and later code treats the null settings as disabled and skips subscribing to
            // them.
            if (hipsAvailabilityChecker.IsHipsAvailable)
            {
                _applicationControlSettings = settingsManager.ApplicationControlSettings;
                HipsFacadePolicy policy = settingsManager.ApplicationControlSettingsOverFacade.GetPolicyMandatoriedFields();
                UpdateIsReadOnlyFlag(policy);
            }

            _explorerLauncher = explorerLauncher;
            _uiEventSender = uiEventSender;
            _uiEventFactory = uiEventFactory;
            _firewallSettings = settingsManager.FirewallSettings;
            _applicationManager = applicationManager;
            _applicationListBuilder = applicationListBuilder;
            _processController = processController;
            _trustedApplicationsSettings = settingsManager.TrustedApplicationsSettings;
            _productApplicationRecognizer = productApplicationRecognizer;
            ApplicationWasMovedOrRemovedNotification = new InteractionRequest();
            // The navigator is not stored in a field; the ShowApplicationRules closure captures
            // it.
            InitializeCommands(viewNavigator);
            // The timer is created stopped. A successful load starts it while the view is
            // navigated to, and each tick refreshes the running flags.
            _updateRuntimeInfoTimer = TimerFactory.CreateOnUi(OnUpdateRuntimeInfoTimerTick, TimeSpan.FromSeconds(2));
        }

        /// <summary>
        /// Set at most once, in the constructor, and never raises a change notification; the
        /// command predicates read it each time they are evaluated.
        /// </summary>
        public bool IsReadOnly { get; private set; }

        public ObservableCollection<ApplicationInfoViewModel> ApplicationList
        {
            get { return _applicationList; }
            private set
            {
                _applicationList = value;
                RaisePropertyChanged(nameof(ApplicationList));
            }
        }

        public bool IsApplicationControlEnabled { get; private set; }

        /// <summary>
        /// Mirrors whether a list load is pending, because the UpdateApplicationListTaskOption
        /// setter assigns it.
        /// </summary>
        public bool IsLoading
        {
            get => _isLoading;
            private set
            {
                if (_isLoading == value)
                {
                    return;
                }

                // Starting a load clears the previous error, so error and progress are not shown
                // together; the load's continuation sets IsErrorOccured again.
                if (value)
                {
                    IsErrorOccured = false;
                }

                _isLoading = value;
                RaisePropertyChanged(nameof(IsLoading));
            }
        }

        public bool IsErrorOccured
        {
            get => _isErrorOccured;
            set
            {
                if (_isErrorOccured == value)
                {
                    return;
                }

                _isErrorOccured = value;
                RaisePropertyChanged(nameof(IsErrorOccured));
            }
        }

        /// <summary>
        /// Only assigning a new collection recomputes the flags here, since this code does not
        /// subscribe to changes inside the collection.
        /// </summary>
        public ObservableCollection<object> SelectedItems
        {
            get => _selectedItems;
            set
            {
                _selectedItems = value;
                IEnumerable<object> selectedItems = _selectedItems;
                // Items that are not ApplicationInfoViewModel are ignored, and a null collection
                // gives false. For example, a selection of one ordinary app and one system app
                // gives true, so CanChangeSelectedApplicationGroup becomes false.
                IsSystemOrProductProcessSelected = selectedItems?.OfType<ApplicationInfoViewModel>().Any(IsSystemOrProductProcess) ?? false;
                UpdateCanChangeSelectedApplicationGroupProperty();
            }
        }

        public bool IsSystemOrProductProcessSelected
        {
            get { return _isSystemOrProductProcessSelected; }
            set
            {
                _isSystemOrProductProcessSelected = value;
                RaisePropertyChanged(nameof(IsSystemOrProductProcessSelected));
            }
        }

        /// <summary>
        /// True only when application control or the firewall is enabled and no system or product
        /// entry is selected. Both UpdateIsApplicationControlEnabledProperty and the SelectedItems
        /// setter recompute it.
        /// </summary>
        public bool CanChangeSelectedApplicationGroup
        {
            get => _canChangeSelectedApplicationGroup;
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

        public ICommand ShowApplicationRules { get; private set; }

        public ICommand RestoreSettings { get; private set; }

        public ICommand OpenFolder { get; private set; }

        public ICommand SetLowRestrictionGroupCommand { get; private set; }

        public ICommand SetTrustedRestrictionGroupCommand { get; private set; }

        public ICommand SetHighRestrictionGroupCommand { get; private set; }

        public ICommand SetUntrustedRestrictionGroupCommand { get; private set; }

        /// <summary>
        /// Raised when the navigator cannot open the rules editor for the chosen entry.
        /// </summary>
        public InteractionRequest ApplicationWasMovedOrRemovedNotification { get; private set; }

        public bool KeepAlive => false;

        /// <summary>
        /// The enabled flag is refreshed first because settings may have changed while the handlers
        /// were unsubscribed. The pane type is read last because it may start a load.
        /// </summary>
        public void OnNavigatedTo(NavigationContext navigationContext)
        {
            Guard.ArgumentIsNotNull(navigationContext);

            UpdateIsApplicationControlEnabledProperty();
            _isNavigatedTo = true;
            if (_isRuntimeInfoTimerStartDeferred)
            {
                _isRuntimeInfoTimerStartDeferred = false;
                // A load that finished while the view was navigated away left its timer start
                // deferred until now.
                _updateRuntimeInfoTimer.Start(true);
            }
            if (_applicationControlSettings != null)
            {
                _applicationControlSettings.Changed += OnApplicationControlSettingsChanged;
            }
            _firewallSettings.Changed += OnFirewallSettingsChanged;
            _trustedApplicationsSettings.Changed += OnTrustedApplicationsSettingsChanged;
            navigationContext.NavigationService.Region.PropertyChanged += OnRegionPropertyChanged;
            // GetPaneTypeFromRegionContext asserts that the region context holds a PaneType.
            SetPaneType(GetPaneTypeFromRegionContext(navigationContext.NavigationService.Region));
        }

        public bool IsNavigationTarget(NavigationContext navigationContext)
        {
            return true;
        }

        /// <summary>
        /// Removes exactly the handlers added in OnNavigatedTo and stops polling. A load still in
        /// flight completes, and its continuation defers the timer start instead of starting it.
        /// </summary>
        public void OnNavigatedFrom(NavigationContext navigationContext)
        {
            Guard.ArgumentIsNotNull(navigationContext);

            if (_applicationControlSettings != null)
            {
                _applicationControlSettings.Changed -= OnApplicationControlSettingsChanged;
            }
            _firewallSettings.Changed -= OnFirewallSettingsChanged;
            _trustedApplicationsSettings.Changed -= OnTrustedApplicationsSettingsChanged;
            navigationContext.NavigationService.Region.PropertyChanged -= OnRegionPropertyChanged;
            _isNavigatedTo = false;
            _updateRuntimeInfoTimer.Stop();
        }

        internal void OnContextMenuOpened(object view)
        {
            // The event records the runtime type of the view and the pane currently shown.
            UiEvent uiEvent = _uiEventFactory.CreateWindowShownEvent(
                this,
                EventAction.Detected,
                EventGroup.Interface,
                UiStatisticsFeature.Nanny,
                builder =>
                {
                    builder.AppendViewType(view.GetType());
                    builder.AppendEnum(_paneType);
                }
            );
            _uiEventSender.Send(uiEvent);
        }

        private void UpdateIsReadOnlyFlag(HipsFacadePolicy hipsPolicy)
        {
            HipsFacadePolicy hipsPolicyWithMeaningfulBits =
                HipsFacadePolicy.HF_POLICY_MANDATORY_ENABLED |
                HipsFacadePolicy.HF_POLICY_MANDATORY_BLOCKLEVEL |
                HipsFacadePolicy.HF_POLICY_MANDATORY_NETWORK_ENABLED |
                HipsFacadePolicy.HF_POLICY_MANDATORY_RULES_ENABLED |
                HipsFacadePolicy.HF_POLICY_MANDATORY_EXECUTION_CONTROL_ENABLED |
                HipsFacadePolicy.HF_POLICY_MANDATORY_MODIFICATION_CONTROL_ENABLED;

            // The list is read-only if any of the six mandatory bits is set. A policy with only
            // HF_POLICY_MANDATORY_RULES_ENABLED gives a nonzero result and makes it read-only; a
            // policy with none of these bits gives zero and leaves it editable.
            IsReadOnly = (hipsPolicy & hipsPolicyWithMeaningfulBits) != 0;
        }

        private void InitializeCommands(IViewNavigator viewNavigator)
        {
            // Blocked for read-only settings, for null, and for system or product entries. If the
            // navigator returns false, the notification request is raised instead.
            ShowApplicationRules = CommandBuilder.GetCommandWithParamsForSingle<ApplicationInfoViewModel>(
                applicationInformation =>
                {
                    bool isSucceed = viewNavigator.TryShowApplicationRulesEdit(applicationInformation.Id);
                    if (!isSucceed)
                    {
                        ApplicationWasMovedOrRemovedNotification.Raise();
                    }
                },
                applicationInformation => !IsReadOnly && applicationInformation != null && !IsSystemOrProductProcess(applicationInformation));

            // Unlike ShowApplicationRules, this and OpenFolder exclude only system entries, so
            // product applications stay allowed.
            RestoreSettings = CommandBuilder.GetCommandWithParamsForSingle<ApplicationInfoViewModel>(
                applicationInformation => _applicationManager.ResetApplicationSettings(applicationInformation.Id),
                applicationInformation => !IsReadOnly && IsNotSystemProcess(applicationInformation));

            OpenFolder = CommandBuilder.GetCommandWithParamsForSingle<ApplicationInfoViewModel>(
                applicationInformation => _explorerLauncher.OpenWithFocusOnFile(applicationInformation.Path),
                applicationInformation => !IsReadOnly && IsNotSystemProcess(applicationInformation));

            // Each of the four group commands is enabled whenever settings are not read-only,
            // whatever the parameter. The action only assigns RestrictionGroup on the entry's view
            // model.
            SetLowRestrictionGroupCommand = CommandBuilder.GetCommandForAny<ApplicationInfoViewModel>(
                applicationInformation => SetRestrictionGroup(applicationInformation, RestrictionGroup.RGLowRestricted),
                _ => !IsReadOnly);

            SetTrustedRestrictionGroupCommand = CommandBuilder.GetCommandForAny<ApplicationInfoViewModel>(
                applicationInformation => SetRestrictionGroup(applicationInformation, RestrictionGroup.RGTrusted),
                _ => !IsReadOnly);

            SetHighRestrictionGroupCommand = CommandBuilder.GetCommandForAny<ApplicationInfoViewModel>(
                applicationInformation => SetRestrictionGroup(applicationInformation, RestrictionGroup.RGHighRestricted),
                _ => !IsReadOnly);

            SetUntrustedRestrictionGroupCommand = CommandBuilder.GetCommandForAny<ApplicationInfoViewModel>(
                applicationInformation => SetRestrictionGroup(applicationInformation, RestrictionGroup.RGUntrusted),
                _ => !IsReadOnly);
        }

        /// <summary>
        /// Returns at once while a load is pending, so two loads never overlap. The poll timer is
        /// stopped because the load fetches the running set itself.
        /// </summary>
        private void UpdateApplicationListAsync()
        {
            if (UpdateApplicationListTaskOption.HasValue)
            {
                return;
            }

            _updateRuntimeInfoTimer.Stop();
            // TaskScheduler.FromCurrentSynchronizationContext needs a synchronization context, so
            // this must be called on the UI thread, where the continuation then runs. Setting the
            // option turns IsLoading on.
            UpdateApplicationListTaskOption = Option.Some(
                Task.Factory.ContinueWhenAll(
                    tasks: new Task[]
                    {
                        GetApplicationListAsync(),
                        GetRunningApplicationIdSetAsync()
                    },
                    continuationAction: tasks =>
                    {
                        // If either task faults, the cache and the visible list keep their old
                        // contents and the timer is not restarted.
                        IsErrorOccured = tasks.Any(task => task.IsFaulted);
                        if (!IsErrorOccured)
                        {
                            // Indexes follow the order of the tasks array: 0 is the application
                            // list and 1 is the running id set.
                            _allApplicationList = ((Task<ApplicationInfoViewModel[]>)tasks[0]).Result;
                            UpdateVisibleApplicationList();
                            // Running state and trust flags are applied to every cached entry,
                            // including entries the startup filter hides.
                            UpdateApplicationListRunningState(((Task<HashSet<ulong>>)tasks[1]).Result);
                            UpdateApplicationListTrustFlag();
                            if (_isNavigatedTo)
                            {
                                _updateRuntimeInfoTimer.Start(true);
                            }
                            else
                            {
                                _isRuntimeInfoTimerStartDeferred = true;
                            }
                        }
                        // Cleared on both success and failure, which turns IsLoading off and
                        // allows the next load.
                        UpdateApplicationListTaskOption = Option.None<Task>();
                    },
                    cancellationToken: CancellationToken.None,
                    continuationOptions: TaskContinuationOptions.None,
                    scheduler: TaskScheduler.FromCurrentSynchronizationContext()));
        }

        private Task<ApplicationInfoViewModel[]> GetApplicationListAsync()
        {
            // _paneType is read here at call time, not when the task runs. The startup pane blocks
            // a pool thread until the builder's startup info is available, then builds the list.
            if (_paneType != PaneType.Startup)
            {
                return Task.Factory.StartNew(
                    function: () => _applicationListBuilder.BuildApplicationList().ToArray());
            }
            else
            {
                return Task.Factory.StartNew(
                    function: () =>
                    {
                        _applicationListBuilder.WaitStartupInfoAvailable();
                        return _applicationListBuilder.BuildApplicationList().ToArray();
                    });
            }
        }

        private Task<HashSet<ulong>> GetRunningApplicationIdSetAsync()
        {
            // Several processes of the same application collapse into one AppId in the set.
            return Task.Factory.StartNew(
                function: () => _processController.GetProcessList().Select(processInfo => processInfo.AppId).ToHashSet());
        }

        private void UpdateVisibleApplicationList()
        {
            // The startup pane shows only entries with IsStartup, and other panes show every
            // cached entry. A new collection is assigned each time, which raises the
            // ApplicationList change.
            ApplicationList =
                new ObservableCollection<ApplicationInfoViewModel>(
                    _allApplicationList.Where(applicationInfo => _paneType != PaneType.Startup || applicationInfo.IsStartup));
        }

        private void UpdateApplicationListRunningState(ICollection<ulong> runningApplicationIdSet)
        {
            foreach (ApplicationInfoViewModel applicationInfo in _allApplicationList)
            {
                applicationInfo.IsRunning = runningApplicationIdSet.Contains(applicationInfo.Id);
            }
        }

        private void UpdateApplicationListTrustFlag()
        {
            // Only customized trusted entries count. If the trusted list holds id 5 customized and
            // id 7 not customized, entry 5 gets HasAnyTrustFlagSet true and entry 7 gets false.
            HashSet<ulong> trustedApplicationIdSet =
                _trustedApplicationsSettings.TrustedApplications
                    .Where(trustedApp => trustedApp.IsCustomized)
                    .Select(trustedApp => trustedApp.Id)
                    .ToHashSet();

            foreach (ApplicationInfoViewModel applicationInfo in _allApplicationList)
            {
                applicationInfo.HasAnyTrustFlagSet = trustedApplicationIdSet.Contains(applicationInfo.Id);
            }
        }

        private static PaneType? TryGetPaneTypeFromRegionContext(IRegion region)
        {
            // Gives null when the context is anything other than a PaneType, including null.
            return region.Context is PaneType paneType ? paneType : (PaneType?)null;
        }

        private static PaneType GetPaneTypeFromRegionContext(IRegion region)
        {
            PaneType? paneTypeOption = TryGetPaneTypeFromRegionContext(region);
            Guard.Assert(paneTypeOption.HasValue, "paneTypeOption.HasValue");

            return paneTypeOption.Value;
        }

        private void SetPaneType(PaneType paneType)
        {
            Tracer.TraceInformation($"Set application list view model pane type to {paneType}. Current pane = {_paneType}");
            // An empty cache, even one left by a successful load with no entries, counts as no
            // data, so every later call reloads.
            bool hasApplicationInfo = _allApplicationList.Any();
            // With cached entries and an unchanged pane there is nothing to do. Switching from one
            // pane to another with entries cached only refilters, without a reload.
            if (_paneType == paneType && hasApplicationInfo)
            {
                return;
            }

            // Must be assigned before filtering or loading, because both read _paneType.
            _paneType = paneType;
            if (hasApplicationInfo)
            {
                // Обновление списка приложений в зависимости от выбранной вкладки (например, Актиивность или Запуск)
                UpdateVisibleApplicationList();
            }
            else
            {
                UpdateApplicationListAsync();
            }
        }

        private void SetRestrictionGroup(ApplicationInfoViewModel applicationInfoViewModel, RestrictionGroup restrictionGroup)
            => applicationInfoViewModel.RestrictionGroup = restrictionGroup;

        private bool IsSystemOrProductProcess(ApplicationInfoViewModel applicationInfoViewModel)
        {
            return IsSystemProcess(applicationInfoViewModel) || _productApplicationRecognizer.IsProductApplication(applicationInfoViewModel.Path);
        }

        /// <summary>
        /// An entry is system if it is the shared null placeholder or has a system application id;
        /// null itself is not system.
        /// </summary>
        private static bool IsSystemProcess(ApplicationInfoViewModel applicationInfoViewModel)
        {
            return applicationInfoViewModel != null &&
                (applicationInfoViewModel == ApplicationInfoViewModel.NullApplicationInfoViewModel ||
                 applicationInfoViewModel.ApplicationId.IsSystemApplicationId());
        }

        private static bool IsNotSystemProcess(ApplicationInfoViewModel applicationInfoViewModel)
        {
            return !IsSystemProcess(applicationInfoViewModel);
        }

        private void UpdateIsApplicationControlEnabledProperty()
        {
            // Enabled if either application control (when HIPS is available) or the firewall is
            // enabled.
            IsApplicationControlEnabled = (_applicationControlSettings?.Enabled ?? false) || _firewallSettings.Enabled;
            RaisePropertyChanged(nameof(IsApplicationControlEnabled));
            UpdateCanChangeSelectedApplicationGroupProperty();
        }

        private void UpdateCanChangeSelectedApplicationGroupProperty()
        {
            CanChangeSelectedApplicationGroup = IsApplicationControlEnabled && !IsSystemOrProductProcessSelected;
        }

        private void OnRegionPropertyChanged(object o, PropertyChangedEventArgs e)
        {
            // The region raises this for any property change, so the pane changes only when the
            // context holds a PaneType.
            PaneType? paneType = TryGetPaneTypeFromRegionContext((IRegion)o);
            if (paneType.HasValue)
            {
                SetPaneType(paneType.Value);
            }
        }

        private void OnUpdateRuntimeInfoTimerTick()
        {
            // A tick is skipped while the previous poll is pending, so polls never overlap.
            if (_updateRuntimeInfoTaskOption.HasValue)
            {
                return;
            }

            _updateRuntimeInfoTaskOption = Option.Some(
                GetRunningApplicationIdSetAsync().ContinueWith(
                    continuationAction: task =>
                    {
                        // A faulted poll is dropped, and the running flags keep their previous
                        // values until the next tick.
                        if (!task.IsFaulted)
                        {
                            UpdateApplicationListRunningState(task.Result);
                        }
                        _updateRuntimeInfoTaskOption = Option.None<Task>();
                    },
                    scheduler: TaskScheduler.FromCurrentSynchronizationContext()));
        }

        private void OnFirewallSettingsChanged(object sender, EventArgs eventArgs)
        {
            // A firewall change only recomputes the enabled flag, not the list.
            UpdateIsApplicationControlEnabledProperty();
        }

        private void OnApplicationControlSettingsChanged(object sender, EventArgs eventArgs)
        {
            // An application control change reloads the whole list, unless a load is already
            // pending.
            UpdateApplicationListAsync();
        }

        private void OnTrustedApplicationsSettingsChanged(object sender, EventArgs eventArgs)
        {
            // A trusted applications change only recomputes trust flags on the cached entries.
            UpdateApplicationListTrustFlag();
        }

        private Option<Task> UpdateApplicationListTaskOption
        {
            // Таск, который обновляет список приложений. Нужен для того, чтобы отображать состояние прогресса обновления списка, а так же для того, чтобы не запускать второй раз
            // обновление с-ка одновременно с уже запущенным обновлением. UpdateRuntimeInfoTaskOption не устанавливается, если существует запущенный UpdateApplicationListTaskOption, т.к.
            // после выполнения обновления с-ка будет обработан запуск процессов.
            get => _updateApplicationListTaskOption;
            set
            {
                _updateApplicationListTaskOption = value;
                // IsLoading is derived from the option, so the task and the progress state cannot
                // drift apart.
                IsLoading = value.HasValue;
            }
        }

        private bool _isLoading;
        private bool _isErrorOccured;
        private bool _isNavigatedTo;
        /// <summary>
        /// Set when a load completes while the view is navigated away; OnNavigatedTo then starts
        /// the timer.
        /// </summary>
        private bool _isRuntimeInfoTimerStartDeferred;
        private readonly IUiEventSender _uiEventSender;
        private readonly BaseUiEventFactory _uiEventFactory;
        private readonly ISettingsWithEnabledAndLevel<CHipsSettings> _applicationControlSettings;
        private readonly ISettingsWithEnabledAndLevelAndDeffered<CHipsSettings> _firewallSettings;
        private readonly ApplicationManagerService _applicationManager;
        private readonly ApplicationListBuilder _applicationListBuilder;
        private readonly IProcessController _processController;
        private readonly ITimer _updateRuntimeInfoTimer;
        private readonly ProductApplicationRecognizer _productApplicationRecognizer;
        private readonly IExplorerLauncher _explorerLauncher;
        private readonly TrustedApplicationsSettings _trustedApplicationsSettings;
        private Option<Task> _updateRuntimeInfoTaskOption = Option.None<Task>();
        private Option<Task> _updateApplicationListTaskOption = Option.None<Task>();
        /// <summary>
        /// The full, unfiltered cache, replaced by the array from each successful load;
        /// ApplicationList is a filtered copy of it.
        /// </summary>
        private IEnumerable<ApplicationInfoViewModel> _allApplicationList = Enumerable.Empty<ApplicationInfoViewModel>();
        private ObservableCollection<ApplicationInfoViewModel> _applicationList = new ObservableCollection<ApplicationInfoViewModel>();
        /// <summary>
        /// Holds the enum's default value until the first SetPaneType call.
        /// </summary>
        private PaneType _paneType;
        private ObservableCollection<object> _selectedItems;
        private bool _isSystemOrProductProcessSelected;
        private bool _canChangeSelectedApplicationGroup;
    }
}
