/*
 * Combines a Windows-problems child view model and an unwanted-files child view model into one
 * performance page and tile, with a shared scan, fix-all and reset workflow. Both children report
 * back through callbacks set in the constructor. OnStateChanged folds the two child states into
 * State, and AfterStateChanged maps State onto TileState, records the latest stop time and arms a
 * five-second UI timer that resets results once they are outdated. Scans, fixes and page changes
 * are posted as messages and handled on the actor thread in IActor.OnMessage, while UI work goes
 * through Executers.InUiSync. A nested actor watches a background junk-files scan and shows it on
 * the tile while it runs, and feature, settings and protection-level events recompute
 * TileServiceStatus and TileCommand.
 */
namespace NorveVia.Kis.UI.PerformanceTools.ViewModel.SpeedUpComputer
{
    using System;
    using System.Threading;
    using System.Windows;
    using System.Windows.Input;
    using System.Windows.Threading;
    using Core.Services;
    using Kis.Services.PerformanceTools;
    using Kis.Services.Scan.Common.Messages;
    using Kis.UI.Actors;
    using Kis.UI.Common.Services.Purchase;
    using Kis.UI.MainWindow.Services;
    using Kis.UI.Migration.ViewModel;
    using Kis.UI.Migration.ViewModel.Factories;
    using Kis.UI.PerformanceTools.Services;
    using Kis.UI.PerformanceTools.View;
    using Kis.UI.PerformanceTools.View.SpeedUpComputer;
    using Kis.UI.PerformanceTools.ViewModel.Common;
    using Kis.UI.PerformanceTools.ViewModel.Common.Messages;
    using Kis.UI.Services;
    using Kis.UI.Services.PerformanceTools;
    using Kis.UI.Services.Scan;
    using Kis.UI.Services.Scan.Common.Messages;
    using Kis.UI.Services.ViewNavigation;
    using Migration.Factories;
    using Platform.NativeInterop;
    using Platform.NativeInterop.Enums.TaskManager;
    using Platform.NativeInterop.Eka.PerformanceTools;
    using Platform.NativeInterop.Eka.ProtectionStatistics.FeatureUsage;
    using Platform.UI.Shell.Services;
    using Platform.UI.Shell.Services.Menu;
    using Platform.UI.Shell.Services.ProductFeatures;
    using Platform.UI.Shell.Services.Purchase;
    using Prism.Regions;
    using UI.Common.Navigation;
    using UI.Common.Services;
    using UI.Common.Services.Purchase;
    using UI.Common.Services.Purchase.Scenarios;
    using UI.Common.Statistic.UiEventStatistics;
    using UI.Common.Statistic.UiEventStatistics.EventModifier;
    using UI.Core.Events;
    using UI.Core.Shared.Statistics;
    using UI.Core.Statistic;
    using UI.Core.Threading;
    using UI.Framework.Exceptions;
    using UI.Framework.Guards;
    using UI.Framework.Log;
    using UI.Framework.Mvvm;
    using UI.Framework.Threading.Executing;
    using UI.Framework.Threading.Timers;
    using UI.Platform.Services;
    using UI.Platform.Services.Settings;
    using UI.Platform.Services.ViewNavigation;

    /// <summary>
    /// Registers the view model for UI event statistics under "PCSpeedUp", sending on clicks and
    /// shows. The two modifier interfaces implemented below add data and technical ids to those
    /// click events.
    /// </summary>
    [UiEventStatistics(Identifier = "PCSpeedUp", Send = Send.Click | Send.Show)]
    public sealed class SpeedUpComputerViewModel
        : SpeedUpComputerBaseWithAdminViewModel,
            IRegionMemberHistoryLifetime,
            IActor,
            IUiEventModifierForCommandClick,
            ICommandTechnicalIdModifier
    {
        /// <summary>
        /// Set only by Activate and Deactivate. It gates shown statistics, the fixed notification,
        /// navigating back after Reset and the page messages posted from OnFixed.
        /// </summary>
        private bool _isActive;
        private TileState _tileState;
        private TileServiceStatus _tileServiceStatus;
        private bool _noProblemNotificationIsShown;
        /// <summary>
        /// Set when the page is opened through ShowSpeedUpComputerPageFromTotalScanMessage and
        /// cleared in OnNavigatedFrom. While it is set, OnFixAll starts the fixes and shows the
        /// total scan instead of the fix progress page.
        /// </summary>
        private bool _showTotalScanOnFixAll;
        /// <summary>
        /// Cleared when the fix progress page is shown, so that a later OnNavigatedTo redirects to
        /// PerformancePage instead. The preview commands and NavigateToSpeedUpComputerPage set it
        /// again.
        /// </summary>
        private bool _allowNavigationToThisPage = true;
        /// <summary>
        /// Non-null only while a finished result is waiting to be reset. AfterStateChanged creates
        /// it, and AfterStateChanged or Reset stops it and sets it back to null.
        /// </summary>
        private ITimer _timer;
        private bool _isFixedNotificationShow;
        private readonly IProductFeature _feature;
        private readonly ViewNavigator _viewNavigator;
        private readonly FeaturePromoModeSelector _promoModeSelector;
        /// <summary>
        /// Created from the factory on first use only, by the navigation helpers and OnNavigatedTo.
        /// </summary>
        private readonly Lazy<NavigationInMainWindow> _navigationInMainWindow;
        /// <summary>
        /// Kept as the concrete DelegateCommand so that FixAllCommandChanged can call
        /// RaiseCanExecuteChanged. Callers outside the class see only the ICommand.
        /// </summary>
        private readonly DelegateCommand _fixAllCommand;
        /// <summary>
        /// These three fixed values are passed to the promo factories and to the promo mode
        /// selector, so every promo and feature lookup in the class refers to the same feature and
        /// card.
        /// </summary>
        private readonly ExtendProtectionPromoType _extendProtectionPromoType = ExtendProtectionPromoType.Vulnerabilities;
        private readonly FeatureId _featureId = FeatureId.SpeedUpComputer;
        private readonly FeatureCardTileType _featureCardType = FeatureCardTileType.Performance;

        private readonly UiEventFactory _uiEventFactory;
        private readonly IUiEventSender _uiEventSender;
        private readonly UserNotificationSettingsController _userNotificationSettingsController;
        private readonly IProtectionLevelProvider _protectionLevelProvider;
        private readonly BackNavigationService _backNavigationService;
        private readonly PurchaseScenarioHolder _purchaseScenarioHolder;
        private readonly JunkFilesBackgroundScanTaskActor _junkFilesBackgroundScanTaskActor;

        /// <summary>
        /// Wires the two child view models, the background-scan actor and the event subscriptions,
        /// then computes the first tile status. The two help-topic identifiers go to the admin base
        /// class.
        /// </summary>
        public SpeedUpComputerViewModel(
            ScanTaskManager scanTaskManager,
            ViewNavigator viewNavigator,
            ISettingsManager settingsManager,
            Func<WindowsProblemsViewModel> windowsProblemsViewModelProvider,
            Func<UnwantedFilesViewModel> unwantedFilesViewModelProvider,
            IProductFeaturesProvider featuresProvider,
            FeaturePromoModeSelector promoModeSelector,
            ExtendProtectionPromoViewModelFactory extendProtectionPromoViewModelFactory,
            TryTierActionViewModelFactory tryTierActionViewModelFactory,
            Func<NavigationInMainWindow> navigationFactory,
            UiEventFactory uiEventFactory,
            IUiEventSender uiEventSender,
            IProtectionLevelProvider protectionLevelProvider,
            IIdentityProvider identityProvider,
            IProblemRepositoryService problemRepositoryService,
            BackNavigationService backNavigationService,
            PurchaseScenarioHolder purchaseScenarioHolder)
            : base(identityProvider, problemRepositoryService, "SpeedUpComputer_NonAdminMoreInfoTopicId",
                "SpeedUpComputer_AdminConfirmationRequiredMoreInfoTopicId")
        {
            Guard.ArgumentIsNotNull(scanTaskManager);
            Guard.ArgumentIsNotNull(settingsManager);
            Guard.ArgumentIsNotNull(navigationFactory);
            Guard.ArgumentIsNotNull(featuresProvider);
            Guard.ArgumentIsNotNull(extendProtectionPromoViewModelFactory);
            Guard.EnsureArgumentIsNotNull(tryTierActionViewModelFactory);
            Guard.ArgumentIsNotNull(unwantedFilesViewModelProvider);
            Guard.ArgumentIsNotNull(windowsProblemsViewModelProvider);
            Guard.ArgumentIsNotNull(uiEventFactory);
            Guard.ArgumentIsNotNull(uiEventSender);
            Guard.ArgumentIsNotNull(protectionLevelProvider);
            _viewNavigator = Guard.EnsureArgumentIsNotNull(viewNavigator);
            _backNavigationService = Guard.EnsureArgumentIsNotNull(backNavigationService);
            _promoModeSelector = Guard.EnsureArgumentIsNotNull(promoModeSelector);
            _purchaseScenarioHolder = Guard.EnsureArgumentIsNotNull(purchaseScenarioHolder);
            _uiEventFactory = uiEventFactory;
            _uiEventSender = uiEventSender;

            // The feature object is fetched once. Its IsAvailable, IsBlocked and Id are read again
            // each time the tile status, the promo mode or the command availability is evaluated.
            _feature = featuresProvider.GetFeatureById(_featureId);

            PromoBannerViewModel = extendProtectionPromoViewModelFactory.CreateSingleItemPromoBanner(_extendProtectionPromoType);

            TryTierActionViewModel = tryTierActionViewModelFactory.Create(_featureId, _extendProtectionPromoType);

            _protectionLevelProvider = protectionLevelProvider;

            // Both children share OnStateChanged and OnStartProgress, so either one can drive the
            // aggregate state. Their OnFixed callbacks differ so that each can record its own
            // FixType before the shared OnFixed runs.
            ProblemsViewModel = windowsProblemsViewModelProvider();
            ProblemsViewModel.OnStateChanged = OnStateChanged;
            ProblemsViewModel.OnStartProgress = OnStartProgress;
            ProblemsViewModel.OnFixed = OnFixedProblems;
            // When a child's own fix command changes availability, fix-all availability is
            // re-raised too, because CanFixAll reads the children's selection size and problem
            // count.
            ProblemsViewModel.FixCommand.CanExecuteChanged += (_, _) => FixAllCommandChanged();
            UnwantedFilesViewModel = unwantedFilesViewModelProvider();
            UnwantedFilesViewModel.OnStateChanged = OnStateChanged;
            UnwantedFilesViewModel.OnStartProgress = OnStartProgress;
            UnwantedFilesViewModel.OnFixed = OnFixedUnwantedFiles;
            UnwantedFilesViewModel.FixCommand.CanExecuteChanged += (_, _) => FixAllCommandChanged();
            // Each preview command is executable only while its child is Filled, so a preview
            // cannot open for an empty, scanning or reset child.
            ShowUnwantedFilesFixPreviewCommand = new DelegateCommand(OnUnwantedFilesShowFixPreview, () => UnwantedFilesViewModel.State == ViewModelState.Filled);
            ShowWindowsProblemsFixPreviewCommand = new DelegateCommand(OnWindowsProblemsShowFixPreview, () => ProblemsViewModel.State == ViewModelState.Filled);

            // Wraps the scan manager's background junk-files task in the nested actor and adds the
            // actor to that task's subscribers. The tile state then follows the task's profile
            // changes.
            _junkFilesBackgroundScanTaskActor = new JunkFilesBackgroundScanTaskActor(this, scanTaskManager.JunkFilesBackgroundScanTask);
            _junkFilesBackgroundScanTaskActor.BackgroundScanTask.Subscribers.Add(_junkFilesBackgroundScanTaskActor);

            // Feature changes recompute the tile status and tile command through OnFeatureChanged.
            _feature.AddWeakHandled(OnFeatureChanged);

            // The settings controller is read and subscribed only if the feature is available at
            // construction. Otherwise it stays null, and UpdateTileFeatureState's null-conditional
            // read then falls back to ScheduleDisabled.
            if (_feature.IsAvailable)
            {
                _userNotificationSettingsController = settingsManager.SpeedUpComputerSettings;
                SubscribeUserNotificationSettingsChangedEvents(_userNotificationSettingsController, OnUserNotificationSettingsChanged);
            }

            ShowSettingsCommand = new DelegateCommand(viewNavigator.ShowPerformanceSettingsPage);
            _navigationInMainWindow = new Lazy<NavigationInMainWindow>(navigationFactory);
            _fixAllCommand = new DelegateCommand(OnFixAll, CanFixAll);
            ResetCommand = new DelegateCommand(Reset, CanReset);
            GoBackCommand = new DelegateCommand(OnGoBack);
            // Protection-level changes can move the tile into or out of Blocked. Either repository
            // change can change IsAdminConfirmationRequired, which has no backing field, so
            // OnRepositoryChanged re-raises it.
            _protectionLevelProvider.ProtectionLevelChanged += OnProtectionLevelChanged;
            ProblemRepositoryService.JunkFileRepositoryChanged += OnRepositoryChanged;
            ProblemRepositoryService.RegistryProblemRepositoryChanged += OnRepositoryChanged;

            // TileCommand has no value until this first call.
            UpdateTileFeatureState();
        }

        private void OnRepositoryChanged()
        {
            RaisePropertyChanged(nameof(IsAdminConfirmationRequired));
        }

        public ExtendProtectionPromoSpecificFeatureViewModel PromoBannerViewModel { get; }

        public TryTierActionViewModel TryTierActionViewModel { get; }

        /// <summary>
        /// Computed on each read from both repositories. It is true when either repository reports
        /// more items, and its change notifications come only from OnRepositoryChanged.
        /// </summary>
        public override bool IsAdminConfirmationRequired =>
            ProblemRepositoryService.JunkFileRepository.HasMoreJunkFiles() ||
            ProblemRepositoryService.RegistryProblemRepository.HasMoreRegistryProblems();

        /// <summary>
        /// Returns false when the feature is unavailable and no promo mode applies. Otherwise a
        /// reset is allowed only while neither child's fix task is running, so a fix in progress is
        /// never discarded by Reset, OnTimer or the reset command.
        /// </summary>
        private bool CanReset()
        {
            if (!_feature.IsAvailable && PromoMode == FeaturePromoMode.None)
            {
                return false;
            }

            var problemsFixTaskIsRunning = ProblemsViewModel.FixTask.IsRunning;
            var unwantedFilesFixTaskIsRunning = UnwantedFilesViewModel.FixTask.IsRunning;
            var result = !problemsFixTaskIsRunning && !unwantedFilesFixTaskIsRunning;
            Tracer.TraceInformation($"CanReset: result = {result} problemsFixTaskIsRunning={problemsFixTaskIsRunning} unwantedFilesFixTaskIsRunning={unwantedFilesFixTaskIsRunning}");
            return result;
        }

        /// <summary>
        /// Subscribes a wrapper of the handler, built by WeakEventHandler.Wrap, together with an
        /// action that removes that same wrapper from Changed again.
        /// </summary>
        private static void SubscribeUserNotificationSettingsChangedEvents(
            UserNotificationSettingsController userNotificationSettingsController,
            EventHandler onUserNotificationSettingsChanged)
        {
            userNotificationSettingsController.Changed +=
                WeakEventHandler.Wrap(onUserNotificationSettingsChanged, h => userNotificationSettingsController.Changed -= h);
        }

        /// <summary>
        /// Multi-line text of the aggregate, child, stop-time and tile fields. The null-conditional
        /// reads keep it usable even if a child is missing.
        /// </summary>
        public string DebugInfo =>
            $"TileState={TileState} State={State}\n" +
            $"Problem: {{ {ProblemsViewModel?.State} CanShowResult={ProblemsViewModel?.CanShowResult} }}\n" +
            $"Trash {{ {UnwantedFilesViewModel?.State} CanShowResult={UnwantedFilesViewModel?.CanShowResult} }}\n" +
            $"CanShowResult={CanShowResult} {StoppedAt.OutdatedDebug()}\n" +
            $"TileServiceStatus={TileServiceStatus} IsBlocked={IsBlocked} NoProblemNotificationIsShown={NoProblemNotificationIsShown}";

        public WindowsProblemsViewModel ProblemsViewModel { get; }

        public UnwantedFilesViewModel UnwantedFilesViewModel { get; }

        /// <summary>
        /// Replaced by OnStartProgress for each scan or fix, and raised so that the progress page
        /// binds to the current one.
        /// </summary>
        public TaskProgressViewModel TaskProgress { get; private set; }

        /// <summary>
        /// True from the start of OnCancelScanAll until the callback queued through
        /// Actor.OnActorThread runs. While it is true, OnStateChanged ignores child state changes,
        /// and repeated cancels return early.
        /// </summary>
        public bool IsSearchCanceling { get; private set; }

        /// <summary>
        /// Set when a fix completes: by a single child's callback for a single-child fix, or to All
        /// by OnFixed for fix-all. It is sent with the fixed-notification statistics.
        /// </summary>
        public FixType FixType { get; private set; }

        public bool NoProblemNotificationIsShown
        {
            get => _noProblemNotificationIsShown;
            // Raises a change only when the value actually differs. While it is true, OnTimer
            // never resets the page.
            set
            {
                if (value == _noProblemNotificationIsShown)
                {
                    return;
                }

                Tracer.TraceInformation($"NoProblemNotificationIsShown changed old {_noProblemNotificationIsShown} new {value}");
                _noProblemNotificationIsShown = value;
                RaisePropertyChanged(nameof(NoProblemNotificationIsShown));
            }
        }

        public ICommand FixAllCommand => _fixAllCommand;

        public ICommand ShowSettingsCommand { get; }

        public ICommand ShowWindowsProblemsFixPreviewCommand { get; }

        public ICommand ShowUnwantedFilesFixPreviewCommand { get; }

        public ICommand GoBackCommand { get; }

        /// <summary>
        /// Tags clicks on the tile and the reset command with the "Performance" window identifier.
        /// Other commands keep the default event.
        /// </summary>
        void IUiEventModifierForCommandClick.ModifyCommandClickEvent(CommandInfo command, UiEventBuilder builder)
        {
            if (command.Command == TileCommand || command.Command == ResetCommand)
            {
                builder.SetData(new WindowElementActionData { WindowBusinessIdentifier = "Performance" });
            }
        }

        /// <summary>
        /// For tile clicks, a promo tile records only the promo flag. Otherwise it records the
        /// command and the current TileState, which decides what OnTileCommand does.
        /// </summary>
        void ICommandTechnicalIdModifier.ModifyCommandTechnicalId(CommandInfo command, TechnicalIdBuilder builder)
        {
            if (command.Command == TileCommand)
            {
                if (IsInPromoMode)
                {
                    builder.AppendFlag(nameof(IsInPromoMode), IsInPromoMode);
                }
                else
                {
                    builder.AppendCommand(command);
                    builder.AppendEnum(TileState);
                }
            }
        }

        /// <summary>
        /// If a fix is running, the page goes to that fix's progress instead. Otherwise it builds a
        /// progress view model over both children's scan tasks, with OnCancelScanAll as the cancel
        /// action, starts both scans with the same message instance and enters the Scan state
        /// through OnStartProgress.
        /// </summary>
        protected override void OnSearch()
        {
            Tracer.TraceInformation($"OnSearch State={State} UnwantedFilesViewModel.State={UnwantedFilesViewModel.State} ProblemsViewModel.State={ProblemsViewModel.State}");
            if (TryNavigateToFixProgress())
            {
                return;
            }

            // Unlike the fix progress built in OnMessage, the first argument here is null rather
            // than AfterFixAll.
            var progress2TaskViewModel = new Progress2TaskViewModel(null, ProblemsViewModel.ScanTask, UnwantedFilesViewModel.ScanTask);
            var taskProgressViewModel = new TaskProgressViewModel(
                ProgressPageType.SpeedUpComputerScan,
                progress2TaskViewModel,
                OnCancelScanAll,
                MainWindowVisualState.ScanProgressTotal);
            var message = new StartSearchMessage();
            ProblemsViewModel.Post(message);
            UnwantedFilesViewModel.Post(message);
            OnStartProgress(progress2TaskViewModel, taskProgressViewModel);
        }

        /// <summary>
        /// A running fix takes precedence. Otherwise it posts the page message, which
        /// IActor.OnMessage handles by navigating to the page.
        /// </summary>
        protected override void OnShowResult()
        {
            Tracer.TraceInformation($"OnShowResult State={State} UnwantedFilesViewModel.State={UnwantedFilesViewModel.State} ProblemsViewModel.State={ProblemsViewModel.State}");
            if (TryNavigateToFixProgress())
            {
                return;
            }

            this.Post(new ShowSpeedUpComputerPageMessage());
        }

        /// <summary>
        /// Runs after every change of the aggregate State. If no timer exists and the new state is
        /// Empty, Filled or FixedAll, it starts a five-second UI timer. If a timer already exists,
        /// it is stopped whatever the new state is, so Filled followed by FixedAll cancels the
        /// pending wait rather than restarting it.
        /// </summary>
        protected override void AfterStateChanged(ViewModelState oldSate, ViewModelState newState)
        {
            Tracer.TraceInformation($"AfterStateChanged CanShowResult={CanShowResult} oldSate={oldSate} newState={newState} IsBackgroundScanTaskIsRunning={IsBackgroundScanTaskIsRunning} TileState={TileState} _timer='{_timer}' {StoppedAt.OutdatedDebug()}");
            // Ties the no-problem notification to Empty, which in turn keeps OnTimer from
            // resetting an Empty result.
            NoProblemNotificationIsShown = newState == ViewModelState.Empty;
            if (_timer == null && CanBeReset(newState))
            {
                Tracer.TraceInformation($"AfterStateChanged start wait reset State={State} CanReset={CanReset()} NoProblemNotificationIsShown={NoProblemNotificationIsShown} {StoppedAt.OutdatedDebug()}");
                _timer = TimerFactory.CreateOnUi(OnTimer, TimeSpan.FromSeconds(5.0));
                _timer.Start(true);
            }
            else if (_timer != null)
            {
                _timer?.Stop();
                _timer = null;
            }

            // Scan and Reset carry no new result, so the stop time is refreshed only for other
            // states.
            if (newState != ViewModelState.Scan && newState != ViewModelState.Reset)
            {
                UpdateStoppedAt();
            }

            // Starts from the current tile state, so Loading leaves the tile as it was. A running
            // background scan overrides the tile whatever State is.
            var tileState = TileState;
            if (IsBackgroundScanTaskIsRunning)
            {
                Tracer.TraceInformation("AfterStateChanged skip TileState change because the background scan task is running");
                tileState = TileState.BackgroundRunning;
            }
            else
            {
                switch (newState)
                {
                    case ViewModelState.Reset:
                        {
                            tileState = TileState.NeverRun;
                            break;
                        }
                    case ViewModelState.Scan:
                        {
                            tileState = TileState.Running;
                            break;
                        }
                    case ViewModelState.Loading:
                        break;
                    case ViewModelState.Empty:
                        tileState = TileState.CompletedNoResult;
                        NoProblemNotificationIsShown = true;
                        break;
                    case ViewModelState.Filled:
                        tileState = TileState.CompletedHasResult;
                        // Shown statistics are sent here only when a scan has just produced
                        // results while the page is active. OnNavigatedTo covers arriving at a
                        // page that is already Filled.
                        if (oldSate == ViewModelState.Scan && _isActive)
                        {
                            SendShownStatistics();
                        }
                        break;
                    case ViewModelState.Fixing:
                        tileState = TileState.Fixing;
                        break;
                    case ViewModelState.FixedAll:
                        tileState = TileState.CompletedNoResult;
                        break;
                }
            }
            TileState = tileState;

            // Re-raised after every state change, whether or not the tile state changed.
            RaisePropertyChanged(nameof(IsScan));
        }

        /// <summary>
        /// Loads the purchase scenario from the navigation context, tags it with this page's view
        /// name and saves it back before the promo view models see the same context. If the fix
        /// progress page was the last one shown, the visit is redirected to PerformancePage.
        /// </summary>
        protected override void OnNavigatedTo(NavigationContext navigationContext)
        {
            _purchaseScenarioHolder
                .LoadScenario(navigationContext)
                .AddViewTag("PCSpeedUpCheckResultsPage");
            _purchaseScenarioHolder.SaveScenario(navigationContext);
            TryTierActionViewModel.OnNavigatedTo(navigationContext);
            PromoBannerViewModel.OnNavigatedTo(navigationContext);
            FixAllCommandChanged();
            if (!_allowNavigationToThisPage)
            {
                Tracer.TraceInformation($"OnNavigatedTo go to PerformanceToolsPage State={State}");
                _navigationInMainWindow.Value.ShowInMainWindow<PerformancePage>();
            }
            else
            {
                if (State == ViewModelState.Filled)
                {
                    SendShownStatistics();
                }
                Tracer.TraceInformation($"OnNavigatedTo _allowNavigationToThisPage={_allowNavigationToThisPage} State={State}");
            }
        }

        /// <summary>
        /// Releases the scenario loaded in OnNavigatedTo and clears the total-scan flag, so a later
        /// normal visit uses the fix progress page again.
        /// </summary>
        protected override void OnNavigatedFrom(NavigationContext navigationContext)
        {
            TryTierActionViewModel.OnNavigatedFrom(navigationContext);
            PromoBannerViewModel.OnNavigatedFrom(navigationContext);
            _purchaseScenarioHolder.ReleaseScenario();
            _showTotalScanOnFixAll = false;
        }

        /// <summary>
        /// Re-raises StoppedAt and HasStoppedAt so elapsed-time displays refresh. It resets only if
        /// the state is still resettable, the stop time is outdated, no fix is running and the
        /// no-problem notification is hidden. An Empty result therefore never resets itself here.
        /// </summary>
        private void OnTimer()
        {
            var canReset = CanReset();
            Tracer.TraceInformation($"AfterStateChanged wait reset State={State} CanReset={canReset} NoProblemNotificationIsShown={NoProblemNotificationIsShown} {StoppedAt.OutdatedDebug()}");
            RaisePropertyChanged(nameof(StoppedAt));
            RaisePropertyChanged(nameof(HasStoppedAt));
            if (CanBeReset(State) &&
                StoppedAt.IsOutdated() &&
                canReset &&
                !NoProblemNotificationIsShown)
            {
                Tracer.TraceInformation("AfterStateChanged reset");
                Reset();
            }
        }

        /// <summary>
        /// Captures the profile state before stopping for the trace, stops the background task and
        /// then cancels and resets the children's scans through OnCancelScanAll. The stop result is
        /// logged in hex.
        /// </summary>
        private void OnBackgroundRunningStop()
        {
            var backgroundScanTask = _junkFilesBackgroundScanTaskActor.BackgroundScanTask;
            var profileStateBefore = backgroundScanTask.ProfileState;
            var result = backgroundScanTask.Stop();
            OnCancelScanAll();
            Tracer.TraceInformation($"OnBackgroundRunningStop result={result} (0x{result:x8}) profileStateBefore={profileStateBefore} State={State} UnwantedFilesViewModel.State={UnwantedFilesViewModel.State} ProblemsViewModel.State={ProblemsViewModel.State}");
        }

        /// <summary>
        /// Read live from the task each time. OnStateChanged and AfterStateChanged use it to let a
        /// background scan take precedence over the tile's Scan or Running display.
        /// </summary>
        private bool IsBackgroundScanTaskIsRunning => _junkFilesBackgroundScanTaskActor.BackgroundScanTask.IsRunning;

        /// <summary>
        /// Takes the Max of the last stop times of both child scans and the background scan. If the
        /// result is DateTime.MinValue, StoppedAt keeps its previous value. Both properties are
        /// raised either way.
        /// </summary>
        private void UpdateStoppedAt()
        {
            Tracer.TraceMethodStart();
            var problemsStatistic = ProblemsViewModel.ScanTask.Statistic;
            var unwantedStatistic = UnwantedFilesViewModel.ScanTask.Statistic;
            var junkFilesBackground = _junkFilesBackgroundScanTaskActor.BackgroundScanTask.Statistic;
            var stopped = problemsStatistic.LastStopDateTime.Max(unwantedStatistic.LastStopDateTime).Max(junkFilesBackground.LastStopDateTime);
            if (stopped != DateTime.MinValue)
            {
                Tracer.TraceMethodInfo($"stop time changed from {StoppedAt} to {stopped} (StoppedAt)");
                StoppedAt = stopped;
            }
            RaisePropertyChanged(nameof(StoppedAt));
            RaisePropertyChanged(nameof(HasStoppedAt));
            Tracer.TraceMethodFinish();
        }

        /// <summary>
        /// Posts cancel and then wait-for-stop to each child, clears the canceling flag through the
        /// actor thread and then calls Reset. While the flag is set, child state changes caused by
        /// the cancellation do not reach the aggregate State.
        /// </summary>
        private void OnCancelScanAll()
        {
            Tracer.TraceInformation($"OnCancelScanAll IsSearchCanceling={IsSearchCanceling} State={State} UnwantedFilesViewModel.State={UnwantedFilesViewModel.State} ProblemsViewModel.State={ProblemsViewModel.State}");
            if (IsSearchCanceling)
            {
                return;
            }

            IsSearchCanceling = true;
            RaisePropertyChanged(nameof(IsSearchCanceling));
            UnwantedFilesViewModel.Post(new CancelScanMessage());
            ProblemsViewModel.Post(new CancelScanMessage());
            UnwantedFilesViewModel.Post(new WaitScanStopMessage());
            ProblemsViewModel.Post(new WaitScanStopMessage());
            Actor.OnActorThread(() =>
            {
                IsSearchCanceling = false;
                RaisePropertyChanged(nameof(IsSearchCanceling));
            });
            Reset();
        }

        private void OnGoBack()
        {
            Tracer.TraceInformation($"OnGoBack State={State} UnwantedFilesViewModel.State={UnwantedFilesViewModel.State} ProblemsViewModel.State={ProblemsViewModel.State}");
            // Runs the back navigation synchronously on the UI thread, because Reset calls this
            // from the actor thread.
            Executers.InUiSync(() => _backNavigationService.GoBack());
        }

        /// <summary>
        /// From the total scan, both fixes start and the total scan view is shown without the
        /// page's own progress. Otherwise the progress message is posted before the fixes start, so
        /// the progress page is built over both fix tasks.
        /// </summary>
        private void OnFixAll()
        {
            Tracer.TraceInformation($"OnFixAll State={State} UnwantedFilesViewModel.State={UnwantedFilesViewModel.State} ProblemsViewModel.State={ProblemsViewModel.State}");
            if (_showTotalScanOnFixAll)
            {
                UnwantedFilesViewModel.Post(new StartFixMessage());
                ProblemsViewModel.Post(new StartFixMessage());
                _viewNavigator.ShowTotalScan(false);
            }
            else
            {
                this.Post(new ShowFixProgressMessage());
                UnwantedFilesViewModel.Post(new StartFixMessage());
                ProblemsViewModel.Post(new StartFixMessage());
            }
        }

        /// <summary>
        /// Returns false when the feature is unavailable while a promo mode is active. Otherwise a
        /// Filled, non-outdated result with selected files is enough, and so is any problem type on
        /// its own. For example, a size of 0 with a count of 2 gives true, while an outdated result
        /// with a count of 0 gives false.
        /// </summary>
        private bool CanFixAll()
        {
            if (!_feature.IsAvailable && PromoMode != FeaturePromoMode.None)
            {
                return false;
            }

            var result = (State == ViewModelState.Filled && !StoppedAt.IsOutdated() && UnwantedFilesViewModel.SelectedFileSize > 0)
                         || ProblemsViewModel.ProblemTypeCount > 0;
            Tracer.TraceInformation($"CanFixAll result={result}: StoppedAt={StoppedAt}, IsOutdated={StoppedAt.IsOutdated()}  UnwantedFilesViewModel.SelectedFileSize={UnwantedFilesViewModel.SelectedFileSize} ProblemsViewModel.ProblemTypeCount={ProblemsViewModel.ProblemTypeCount} State={State} UnwantedFilesViewModel.State={UnwantedFilesViewModel.State} ProblemsViewModel.State={ProblemsViewModel.State}");
            Tracer.TraceDebug($"{Environment.StackTrace}");
            return result;
        }

        /// <summary>
        /// Each child is told to cancel, wait for the fix to stop and refresh its info, in that
        /// order, and then the page message returns the user to the results.
        /// </summary>
        private void OnCancelFixAll()
        {
            Tracer.TraceInformation($"OnCancelFixAll State={State} UnwantedFilesViewModel.State={UnwantedFilesViewModel.State} ProblemsViewModel.State={ProblemsViewModel.State}");
            ProblemsViewModel.Post(new CancelFixMessage());
            UnwantedFilesViewModel.Post(new CancelFixMessage());
            ProblemsViewModel.Post(new WaitFixStopMessage());
            UnwantedFilesViewModel.Post(new WaitFixStopMessage());
            ProblemsViewModel.Post(new UpdateInfoMessage());
            UnwantedFilesViewModel.Post(new UpdateInfoMessage());
            this.Post(new ShowSpeedUpComputerPageMessage());
        }

        /// <summary>
        /// Passed as the first argument of the fix progress view model. It tells both children that
        /// a fix-all finished by passing true.
        /// </summary>
        private void AfterFixAll()
        {
            Actor.AssertIsActorThread();
            Tracer.TraceInformation($"AfterFixAll State={State} UnwantedFilesViewModel.State={UnwantedFilesViewModel.State} ProblemsViewModel.State={ProblemsViewModel.State}");
            ProblemsViewModel.AfterFix(true);
            UnwantedFilesViewModel.AfterFix(true);
            Tracer.TraceInformation("AfterFixAll end");
        }

        /// <summary>
        /// Folds the two child states into State in a fixed order of precedence. Any Scan wins,
        /// unless a background scan is running, in which case State is left unchanged. Both Empty
        /// gives FixedAll or Empty. Then any Fixing, then any Loading or None gives Loading. Filled
        /// with Filled or Empty gives Filled. Any remaining Reset gives Reset, and any other pair
        /// throws.
        /// </summary>
        private void OnStateChanged(ViewModelState oldSate, ViewModelState newState)
        {
            Actor.AssertIsActorThread();
            // These values are captured before State is reassigned, for the trace at the end.
            var oldViewModelState = State;
            var oldUnwantedFilesViewModelState = UnwantedFilesViewModel.State;
            var oldProblemsViewModelState = ProblemsViewModel.State;
            var oldUnwantedProfileState = UnwantedFilesViewModel.ScanTask.ProfileState;
            var oldProblemProfileState = ProblemsViewModel.ScanTask.ProfileState;
            var oldBackgroundProfileState = _junkFilesBackgroundScanTaskActor.BackgroundScanTask.ProfileState;
            // Changes caused by OnCancelScanAll are dropped here, and Reset sets the final state
            // instead.
            if (IsSearchCanceling)
            {
                Tracer.TraceInformation($"OnStateChanged canceling old {oldViewModelState} new {State} UnwantedFilesViewModel.State={oldUnwantedFilesViewModelState} ProblemsViewModel.State={oldProblemsViewModelState}");
                return;
            }

            if (UnwantedFilesViewModel.State == ViewModelState.Scan || ProblemsViewModel.State == ViewModelState.Scan)
            {
                // Don't display a background scan in the perf tool tile when the user actively starts the perf tool scanning process.
                if (!IsBackgroundScanTaskIsRunning)
                {
                    State = ViewModelState.Scan;
                }
            }
            else if (UnwantedFilesViewModel.State == ViewModelState.Empty &&
                     ProblemsViewModel.State == ViewModelState.Empty)
            {
                // When startup or background scans have had running but nothing found, the status should be neutral
                State = UnwantedFilesViewModel.IsFixed && ProblemsViewModel.IsFixed && !UnwantedFilesViewModel.IsFixedPartially ?
                    ViewModelState.FixedAll : ViewModelState.Empty;
            }
            else if (UnwantedFilesViewModel.State == ViewModelState.Fixing ||
                     ProblemsViewModel.State == ViewModelState.Fixing)
            {
                State = ViewModelState.Fixing;
            }
            else if (UnwantedFilesViewModel.State == ViewModelState.Loading ||
                     ProblemsViewModel.State == ViewModelState.Loading)
            {
                State = ViewModelState.Loading;
            }
            else if (UnwantedFilesViewModel.State == ViewModelState.None ||
                     ProblemsViewModel.State == ViewModelState.None)
            {
                State = ViewModelState.Loading;
            }
            else if (UnwantedFilesViewModel.State == ViewModelState.Filled &&
                     ProblemsViewModel.State == ViewModelState.Filled)
            {
                State = ViewModelState.Filled;
            }
            else if (UnwantedFilesViewModel.State == ViewModelState.Filled &&
                     ProblemsViewModel.State == ViewModelState.Empty)
            {
                State = ViewModelState.Filled;
            }
            else if (UnwantedFilesViewModel.State == ViewModelState.Empty &&
                     ProblemsViewModel.State == ViewModelState.Filled)
            {
                State = ViewModelState.Filled;
            }
            else if (UnwantedFilesViewModel.State == ViewModelState.Reset ||
                     ProblemsViewModel.State == ViewModelState.Reset)
            {
                State = ViewModelState.Reset;
                Tracer.TraceInformation("OnStateChanged Reset");
            }
            else
            {
                throw new InvalidOperationException(
                    $"Unsupported combination of states UnwantedFilesViewModel.State={UnwantedFilesViewModel.State} ProblemsViewModel.State={ProblemsViewModel.State}.");
            }
            FixAllCommandChanged();
            Tracer.TraceInformation($"OnStateChanged old {oldViewModelState} new {State} UnwantedFilesViewModel.State={oldUnwantedFilesViewModelState} ({oldUnwantedProfileState}) ProblemsViewModel.State={oldProblemsViewModelState} ({oldProblemProfileState}) backgroundProfileState={oldBackgroundProfileState}");
        }

        /// <summary>
        /// Raises fix-all availability synchronously on the UI thread, because callers such as
        /// OnStateChanged run on the actor thread.
        /// </summary>
        private void FixAllCommandChanged()
        {
            Executers.InUiSync(_fixAllCommand.RaiseCanExecuteChanged);
        }

        /// <summary>
        /// A fix of this child alone records WindowsProblems. For fix-all, the type is left to
        /// OnFixed.
        /// </summary>
        private void OnFixedProblems(bool isFixAll)
        {
            Actor.AssertIsActorThread();
            if (!isFixAll)
            {
                FixType = FixType.WindowsProblems;
            }

            OnFixed(isFixAll);
        }

        /// <summary>
        /// A fix of this child alone records a partial or full unwanted-files fix, depending on the
        /// child's IsFixedPartially flag.
        /// </summary>
        private void OnFixedUnwantedFiles(bool isFixAll)
        {
            Actor.AssertIsActorThread();
            if (!isFixAll)
            {
                FixType = UnwantedFilesViewModel.IsFixedPartially ? FixType.UnwantedFilesPartially : FixType.UnwantedFilesAll;
            }

            OnFixed(isFixAll);
        }

        /// <summary>
        /// Fix-all overrides any child-specific FixType. When the page is active, it posts the page
        /// message and then the fixed-notification message to this actor, in that order.
        /// </summary>
        private void OnFixed(bool isFixAll)
        {
            Actor.AssertIsActorThread();
            Tracer.TraceInformation($"OnFixed isFixAll={isFixAll} ProblemsViewModel.IsFixed={ProblemsViewModel.IsFixed} UnwantedFilesViewModel.IsFixed={UnwantedFilesViewModel.IsFixed} UnwantedFilesViewModel.IsFixedPartially={UnwantedFilesViewModel.IsFixedPartially} State={State} _isActive={_isActive}");
            if (isFixAll)
            {
                FixType = FixType.All;
            }
            if (_isActive)
            {
                this.Post(new ShowSpeedUpComputerPageMessage());
                this.Post(new ShowFixedNotificationMessage());
            }
        }

        /// <summary>
        /// Allows returning to this page and opens the unwanted-files preview with the purchase
        /// scenario held since OnNavigatedTo.
        /// </summary>
        private void OnUnwantedFilesShowFixPreview()
        {
            _allowNavigationToThisPage = true;
            _navigationInMainWindow.Value.ShowPurchaseViewInMainWindow<FixUnwantedFilesPreview>(_purchaseScenarioHolder.CurrentScenario);
        }

        private void OnWindowsProblemsShowFixPreview()
        {
            _allowNavigationToThisPage = true;
            _navigationInMainWindow.Value.ShowPurchaseViewInMainWindow<FixWindowsProblemPreview>(_purchaseScenarioHolder.CurrentScenario);
        }

        /// <summary>
        /// Always true, so the page stays in region history.
        /// </summary>
        bool IRegionMemberHistoryLifetime.ShouldKeepInHistory => true;

        public TileState TileState
        {
            get => _tileState;
            // HasResult is derived from TileState, so both are raised together. The trace includes
            // the stack trace of each change.
            private set
            {
                if (_tileState == value)
                {
                    return;
                }

                Tracer.TraceInformation($"TileState old={_tileState} new={value}\r\n{Environment.StackTrace}");
                _tileState = value;
                RaisePropertyChanged(nameof(TileState));
                RaisePropertyChanged(nameof(HasResult));
            }
        }

        public bool HasResult => TileState == TileState.CompletedHasResult;

        public TileServiceStatus TileServiceStatus
        {
            get => _tileServiceStatus;
            // IsBlocked depends on this status, so it is raised as well.
            private set
            {
                if (value == _tileServiceStatus)
                {
                    return;
                }

                _tileServiceStatus = value;
                RaisePropertyChanged(nameof(TileServiceStatus));
                RaisePropertyChanged(nameof(IsBlocked));
            }
        }

        /// <summary>
        /// Blocked shows only outside promo mode, so a promo tile is never displayed as blocked.
        /// </summary>
        public bool IsBlocked =>
            PromoMode == FeaturePromoMode.None &&
            TileServiceStatus == TileServiceStatus.Blocked;

        /// <summary>
        /// Both this and PromoMode are evaluated through the selector on every read, with the
        /// feature id and the performance card type.
        /// </summary>
        public bool IsInPromoMode => _promoModeSelector.IsPromoModeWithoutAccess(_feature.Id, _featureCardType);

        public FeaturePromoMode PromoMode => _promoModeSelector.GetFeaturePromoMode(_feature.Id, _featureCardType);

        /// <summary>
        /// Replaced on every UpdateTileFeatureState call, and the change is raised there.
        /// </summary>
        public ICommand TileCommand { get; private set; }

        public ICommand ResetCommand { get; }

        public bool IsFixedNotificationShow
        {
            get => _isFixedNotificationShow;
            // Showing the notification sends its statistics. Hiding it when nothing is left to fix
            // resets the page. For example, after a fix-all that leaves a selected size of 0 and a
            // problem count of 0, CanFixAll is false, so Reset runs, and Reset still checks
            // CanReset.
            set
            {
                if (value == _isFixedNotificationShow)
                {
                    return;
                }

                _isFixedNotificationShow = value;
                RaisePropertyChanged(nameof(IsFixedNotificationShow));
                if (value)
                {
                    SendFixedNotificationShownStatistics();
                }

                if (!value && !CanFixAll())
                {
                    Reset();
                }
            }
        }

        /// <summary>
        /// The event records the notification flag and the FixType of the completed fix along with
        /// the view model.
        /// </summary>
        private void SendFixedNotificationShownStatistics()
        {
            var uiEvent = _uiEventFactory
                .CreateWindowShownEvent(
                    this,
                    EventAction.Analysis,
                    EventGroup.SpeedUpComputer,
                    UiStatisticsFeature.SpeedUpComputer,
                    builder =>
                    {
                        builder.AppendViewModel(this);
                        builder.AppendFlag(nameof(IsFixedNotificationShow), IsFixedNotificationShow);
                        builder.AppendEnum(FixType);
                    }
                );
            _uiEventSender.Send(uiEvent);
        }

        /// <summary>
        /// Builds and sends the event synchronously on the UI thread.
        /// </summary>
        private void SendShownStatistics()
        {
            Executers.InUiSync(() =>
            {
                var uiEvent = _uiEventFactory
                    .CreateWindowShownEvent(
                        this,
                        EventAction.Analysis,
                        EventGroup.SpeedUpComputer,
                        UiStatisticsFeature.SpeedUpComputer,
                        builder => builder.AppendViewModel(this)
                    );
                _uiEventSender.Send(uiEvent);
            });
        }

        /// <summary>
        /// Returns true if either child's fix task is running, so OnSearch and OnShowResult skip
        /// their own navigation. With both fixes running, this actor shows the combined progress.
        /// With only one running, that child shows its own progress.
        /// </summary>
        private bool TryNavigateToFixProgress()
        {
            var isProblemsFixTaskRunning = ProblemsViewModel.FixTask.IsRunning;
            var isUnwantedFilesFixTaskRunning = UnwantedFilesViewModel.FixTask.IsRunning;
            if (isProblemsFixTaskRunning || isUnwantedFilesFixTaskRunning)
            {
                Tracer.TraceInformation($"navigate to fix progress isProblemsFixTaskRunning={isProblemsFixTaskRunning} && isUnwantedFilesFixTaskRunning={isUnwantedFilesFixTaskRunning}");
            }

            if (isProblemsFixTaskRunning && isUnwantedFilesFixTaskRunning)
            {
                this.Post(new ShowFixProgressMessage());
            }
            else if (isProblemsFixTaskRunning)
            {
                ProblemsViewModel.Post(new ShowFixProgressMessage());
            }
            else if (isUnwantedFilesFixTaskRunning)
            {
                UnwantedFilesViewModel.Post(new ShowFixProgressMessage());
            }

            return isProblemsFixTaskRunning || isUnwantedFilesFixTaskRunning;
        }

        private void OnFeatureChanged(object sender, EventArgs e) => UpdateTileFeatureState();

        private void OnUserNotificationSettingsChanged(object sender, EventArgs e) => UpdateTileFeatureState();

        private void OnProtectionLevelChanged(object sender, EventArgs e) => UpdateTileFeatureState();

        /// <summary>
        /// The status is Blocked unless the feature is available, not blocked and outside the
        /// limited protection state. Otherwise it follows the auto-scan setting: for example, with
        /// the setting off or the controller null, it is ScheduleDisabled. In promo mode, the tile
        /// command opens the extend-protection promo with an empty scenario instead of
        /// OnTileCommand.
        /// </summary>
        private void UpdateTileFeatureState()
        {
            var oldTileServiceStatus = TileServiceStatus;

            TileServiceStatus = _feature.IsAvailable && _feature.IsBlocked == false && !_protectionLevelProvider.IsInLimitedState
                ? _userNotificationSettingsController?.GetSettings().IsAutoPerfScanEnabled == true
                    ? TileServiceStatus.ScheduleEnabled
                    : TileServiceStatus.ScheduleDisabled
                : TileServiceStatus.Blocked;

            TileCommand = IsInPromoMode
                ? new DelegateCommand(() => _viewNavigator.ShowExtendProtectionPromo(EmptyPurchaseScenario.Instance))
                : new DelegateCommand(OnTileCommand);
            RaisePropertyChanged(nameof(TileCommand));

            Tracer.TraceInformation($"UpdateTileServiceStatus: TileServiceStatus: old={oldTileServiceStatus} new={TileServiceStatus}");
        }

        /// <summary>
        /// NeverRun, CompletedNoResult and Failed start a new scan. Running, CompletedHasResult and
        /// Fixing show the results. BackgroundRunning stops the background scan. Any other value
        /// throws.
        /// </summary>
        private void OnTileCommand()
        {
            switch (TileState)
            {
                case TileState.NeverRun:
                    OnSearch();
                    break;
                case TileState.Running:
                    OnShowResult();
                    break;
                case TileState.CompletedHasResult:
                    OnShowResult();
                    break;
                case TileState.CompletedNoResult:
                    OnSearch();
                    break;
                case TileState.Failed:
                    OnSearch();
                    break;
                case TileState.Fixing:
                    OnShowResult();
                    break;
                case TileState.BackgroundRunning:
                    OnBackgroundRunningStop();
                    break;
                default:
                    throw new UnexpectedValueException(TileState);
            }
        }

        /// <summary>
        /// Runs on the actor thread and does nothing while a fix is running. Otherwise it sets the
        /// aggregate and both children to Reset, drops any pending reset timer and, if the page is
        /// active, navigates back.
        /// </summary>
        private void Reset()
        {
            Actor.OnActorThread(() =>
            {
                if (CanReset())
                {
                    Tracer.TraceInformation("OnResetCommand done");
                    State = ViewModelState.Reset;
                    ProblemsViewModel.State = ViewModelState.Reset;
                    UnwantedFilesViewModel.State = ViewModelState.Reset;
                    _timer?.Stop();
                    _timer = null;
                    if (_isActive)
                    {
                        Tracer.TraceInformation("Navigate back");
                        OnGoBack();
                    }
                }
                else
                {
                    Tracer.TraceInformation("OnResetCommand skipped");
                }
            });
        }

        /// <summary>
        /// The Screenshotting methods below set up page and tile states directly, without running
        /// real scans or fixes.
        /// </summary>
        public void ScreenshottingSetFixedState()
        {
            AfterFixAll();
        }

        public void ScreenshottingSetSearchProgressState()
        {
            UnwantedFilesViewModel.ScreenshottingInit();
            ProblemsViewModel.ScreenshottingInit();
            // In case of fast searching the percentage is no more to be zero when the ui is shown.
            UnwantedFilesViewModel.ScanTask.Subscribers.Post(new TaskStatisticMessage(UnwantedFilesViewModel.ScanTask, 100, 3));
            ProblemsViewModel.ScanTask.Subscribers.Post(new TaskStatisticMessage(ProblemsViewModel.ScanTask, 100, 3));
        }

        public void ScreenshottingSetFixAllProgressState()
        {
            OnFixAll();
        }

        /// <summary>
        /// The state and stop time are set together on the actor thread after both children are
        /// initialized.
        /// </summary>
        public void ScreenshottingSetFoundProgressState(DateTime stoppedAt)
        {
            UnwantedFilesViewModel.ScreenshottingInit();
            ProblemsViewModel.ScreenshottingInit();
            Actor.OnActorThread(() =>
            {
                State = ViewModelState.Filled;
                StoppedAt = stoppedAt;
            });
        }

        public void ScreenshottingSetStoppedAt(DateTime stoppedAt) => StoppedAt = stoppedAt;

        public void ScreenshottingSetNotFoundProgressState()
        {
            Actor.OnActorThread(() =>
            {
                UnwantedFilesViewModel.ScreenshottingInit();
                ProblemsViewModel.ScreenshottingInit();
                State = ViewModelState.Empty;
                StoppedAt = DateTime.Now;
            });
        }

        /// <summary>
        /// Sets tile fields directly, bypassing AfterStateChanged. The no-problem notification
        /// follows CompletedNoResult, and the stop time is set twenty seconds in the past.
        /// </summary>
        public void ScreenshottingSetTileState(TileState tileState, TileServiceStatus tileServiceStatus)
        {
            TileState = tileState;
            TileServiceStatus = tileServiceStatus;
            NoProblemNotificationIsShown = tileState is TileState.CompletedNoResult;
            StoppedAt = DateTime.Now - TimeSpan.FromSeconds(20);
        }

        /// <summary>
        /// Runs each fix type through the same callbacks as a real fix. The partial case first
        /// marks the child as partially fixed, so OnFixedUnwantedFiles records
        /// UnwantedFilesPartially.
        /// </summary>
        public void ScreenshottingSetFixedProblems(FixType fixType)
        {
            Actor.OnActorThread(() =>
            {
                StoppedAt = DateTime.Now - TimeSpan.FromMinutes(42);
                State = ViewModelState.Filled;
                switch (fixType)
                {
                    case FixType.All:
                        OnFixed(true);
                        break;
                    case FixType.WindowsProblems:
                        OnFixedProblems(false);
                        break;
                    case FixType.UnwantedFilesAll:
                        OnFixedUnwantedFiles(false);
                        break;
                    case FixType.UnwantedFilesPartially:
                        UnwantedFilesViewModel.ScreenshottingSetIsFixedPartially();
                        OnFixedUnwantedFiles(false);
                        break;
                    default:
                        throw new UnexpectedValueException(fixType);
                }
            });
        }

        public override string ToString() => $@"{nameof(SpeedUpComputerViewModel)} {nameof(State)}={State} {nameof(StoppedAt)}={StoppedAt} IsOutdated={StoppedAt.IsOutdated()} hc={GetHashCode()}";

        /// <summary>
        /// Marks the page active before base activation. If the background scan is running and no
        /// cancel has been requested, the tile shows BackgroundRunning.
        /// </summary>
        protected override void Activate()
        {
            Tracer.TraceInformation($"Activate State={State}");
            _isActive = true;
            base.Activate();
            var backgroundProfileState = _junkFilesBackgroundScanTaskActor.BackgroundScanTask.ProfileState;
            if (backgroundProfileState.IsRunning() && backgroundProfileState != ProfileState.CancelRequested)
            {
                TileState = TileState.BackgroundRunning;
            }
        }

        /// <summary>
        /// The flag is cleared only after base deactivation.
        /// </summary>
        protected override void Deactivate()
        {
            Tracer.TraceInformation($"Deactivate State={State}");
            base.Deactivate();
            _isActive = false;
        }

        /// <summary>
        /// Handles the messages posted to this actor through this.Post. Unknown messages are only
        /// traced.
        /// </summary>
        void IActor.OnMessage(Message message)
        {
            Actor.AssertIsActorThread();
            switch (message)
            {
                case ShowFixProgressMessage:
                    Tracer.TraceInformation($"OnMessage [{message}] State={State} navigate to ProgressPage");
                    // Blocks returning to this page while the fix progress is shown. It builds the
                    // progress view model over both fix tasks with AfterFixAll and OnCancelFixAll,
                    // and OnStartProgress then enters Fixing.
                    _allowNavigationToThisPage = false;
                    var progress2TaskViewModel = new Progress2TaskViewModel(AfterFixAll, ProblemsViewModel.FixTask, UnwantedFilesViewModel.FixTask);
                    var taskProgressViewModel = new TaskProgressViewModel(ProgressPageType.SpeedUpComputerFix, progress2TaskViewModel, OnCancelFixAll, MainWindowVisualState.ScanProgressTotal);
                    OnStartProgress(progress2TaskViewModel, taskProgressViewModel);
                    break;
                case ShowSpeedUpComputerPageMessage:
                    Tracer.TraceInformation($"OnMessage [{message}] State={State} navigate to SpeedUpComputerPage");
                    NavigateToSpeedUpComputerPage();
                    break;
                case ShowSpeedUpComputerPageFromTotalScanMessage:
                    Tracer.TraceInformation($"OnMessage [{message}] State={State} navigate to SpeedUpComputerPage from TotalScan");
                    NavigateToSpeedUpComputerPage();
                    // The flag is set after navigation is requested, so the next OnFixAll from
                    // this page hands off to the total scan.
                    _showTotalScanOnFixAll = true;
                    break;
                case ShowFixedNotificationMessage:
                    Tracer.TraceInformation($"OnMessage [{message}] State={State} show fixed notification");
                    // The notification is set at Background dispatcher priority, and only if the
                    // page is still active when the callback runs.
                    Executers.InUiSync(() =>
                    {
                        if (_isActive)
                        {
                            IsFixedNotificationShow = true;
                        }
                    }
                        , DispatcherPriority.Background);
                    break;
                default:
                    Tracer.TraceInformation($"OnMessage ignored: [{message}] State={State}");
                    break;
            }
        }

        /// <summary>
        /// Allows navigation to this page, then on the UI thread skips the navigation if the page
        /// is already active.
        /// </summary>
        private void NavigateToSpeedUpComputerPage()
        {
            _allowNavigationToThisPage = true;
            Executers.InUiSync(() =>
            {
                if (_isActive)
                {
                    return;
                }

                _navigationInMainWindow.Value.ShowInMainWindow<SpeedUpComputerPage>();
            });
        }

        /// <summary>
        /// Called by this view model and by both children. The progress type selects Scan or
        /// Fixing, the progress view model is published, State is set on the actor thread and the
        /// page message is posted.
        /// </summary>
        private void OnStartProgress(IProgressViewModel progressViewModel, TaskProgressViewModel taskProgressViewModel)
        {
            var state = taskProgressViewModel.Type == ProgressPageType.SpeedUpComputerScan ? ViewModelState.Scan : ViewModelState.Fixing;
            TaskProgress = taskProgressViewModel;
            RaisePropertyChanged(nameof(TaskProgress));
            Actor.OnActorThread(() => State = state);

            this.Post(new ShowSpeedUpComputerPageMessage());
        }

        /// <summary>
        /// Only Empty, Filled and FixedAll can start the reset timer or be reset by it.
        /// </summary>
        private static bool CanBeReset(ViewModelState state)
        {
            switch (state)
            {
                case ViewModelState.Empty:
                case ViewModelState.Filled:
                case ViewModelState.FixedAll:
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// Running profile states other than CancelRequested put the tile into BackgroundRunning.
        /// Because of that guard, the second case sees only stopped or cancel-requested states. A
        /// successful finish refreshes the stop time and asks the unwanted-files child to update
        /// its info, and a cancel returns the tile to NeverRun.
        /// </summary>
        private sealed record JunkFilesBackgroundScanTaskActor(SpeedUpComputerViewModel ViewModel, JunkFilesScanTask BackgroundScanTask) : IActor
        {
            public void OnMessage(Message message)
            {
                Actor.AssertIsActorThread();
                switch (message)
                {
                    case TaskProfileStateChanged stateChanged when stateChanged.NewState != ProfileState.CancelRequested && stateChanged.NewState.IsRunning():
                        ViewModel.Tracer.TraceInformation($"\tJunkFilesBackgroundScanTaskActor\tis running: OldState={stateChanged.OldState} NewState={stateChanged.NewState}");
                        ViewModel.TileState = TileState.BackgroundRunning;
                        break;
                    case TaskProfileStateChanged profileStateChanged:
                        ViewModel.Tracer.TraceInformation($"\tJunkFilesBackgroundScanTaskActor\tOldState={profileStateChanged.OldState} NewState={profileStateChanged.NewState}");
                        switch (profileStateChanged.NewState)
                        {
                            case ProfileState.TaskFinishedSuccessfully:
                                ViewModel.UpdateStoppedAt();
                                ViewModel.UnwantedFilesViewModel.Post(new UpdateInfoMessage());
                                break;
                            case ProfileState.Canceled:
                                ViewModel.TileState = TileState.NeverRun;
                                break;
                        }
                        break;
                    default:
                        ViewModel.Tracer.TraceInformation($"\tJunkFilesBackgroundScanTaskActor\tOnMessage ignored: [{message}] State={ViewModel.State}");
                        break;
                }
            }
        }
    }
}
