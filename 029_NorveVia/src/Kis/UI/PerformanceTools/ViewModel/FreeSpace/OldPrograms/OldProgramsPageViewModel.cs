/*
 * Drives the unused-programs card and its results list. It follows a scan of rarely used products,
 * whether the user starts it or an auto-start scan runs in the background, and maps the scan's
 * progress onto a tile state and a list state that the view binds to. Scan-state events, the base
 * class's background-task callbacks and navigation all lead into RefreshList and UpdateListState,
 * which use the product list's item count to choose a filled or empty result. The tile command
 * reads the current tile state to decide whether to start, stop, open the results page or show a
 * purchase promo. A separate service status is recomputed whenever the feature or the scan
 * settings change, and the flag _isScanTaskRunning is shared by all of these paths: it is set when
 * a scan begins and cleared when the list state is recomputed or the scan ends without a result.
 */
using System;
using System.Collections.Specialized;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using NorveVia.Kis.UI.Common.Services.Purchase;
using NorveVia.Kis.UI.MainWindow.Services;
using NorveVia.Kis.UI.PerformanceTools.View.FreeSpace.OldProgramsPage;
using NorveVia.Kis.UI.PerformanceTools.ViewModel.Common;
using NorveVia.Kis.UI.PotentiallyUnwantedProgram.PupList.ViewModel;
using NorveVia.Kis.UI.PotentiallyUnwantedProgram.PupList.ViewModel.Products;
using NorveVia.Kis.UI.Services;
using NorveVia.Kis.UI.Services.PotentiallyUnwantedProgram.Products;
using NorveVia.Kis.UI.Services.Purchase;
using NorveVia.Kis.UI.Services.Scan;
using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.Platform.NativeInterop.Eka.Antimalware.UnwantedProducts;
using NorveVia.Platform.NativeInterop.Eka.Bl.VulnerabilityPrevention;
using NorveVia.Platform.NativeInterop.Eka.ProtectionStatistics.FeatureUsage;
using NorveVia.Platform.UI.Common;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.Platform.UI.Shell.Services.ProductFeatures;
using NorveVia.UI.Common.Navigation;
using NorveVia.UI.Common.Statistic.UiEventStatistics;
using NorveVia.UI.Common.Statistic.UiEventStatistics.EventModifier;
using NorveVia.UI.Core.Events;
using NorveVia.UI.Core.Statistic;
using NorveVia.UI.Framework.Exceptions;
using NorveVia.UI.Framework.Extensions.Objects;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Framework.Sensors.Configuration;
using NorveVia.UI.Framework.Threading.Executing;
using NorveVia.UI.Framework.Threading.Mvvm.DispatcherCommand.Base;
using NorveVia.UI.Platform.Services.Settings;
using Prism.Regions;

namespace NorveVia.Kis.UI.PerformanceTools.ViewModel.FreeSpace.OldPrograms;

/// <summary>
/// Контейнер для работы со старыми программами.
/// </summary>
[UiEventStatistics(Identifier = "UnusedApps")]
public sealed class OldProgramsPageViewModel : BackgroundScanAwareViewModel, IRegionMemberHistoryLifetime, IUiEventModifierForCommandClick, ICommandTechnicalIdModifier
{
    #region Private(s)

    private bool _showIgnoredProblem;
    private TileState _tileState;
    private TileServiceStatus _tileServiceStatus;
    /// <summary>
    /// True from the start of a scan until UpdateListState runs or the scan is stopped, failed or
    /// cancelled. OnScanStateChanged uses it to ignore a repeated running event, and
    /// UpdateListState uses it to show the no-result notice only right after a scan.
    /// </summary>
    private bool _isScanTaskRunning;
    /// <summary>
    /// Created when the list reaches Empty or Filled and set to null in any other list state.
    /// OnNavigatedFrom chains SendStatistics onto it, so statistics go out only for a page that
    /// showed a result or an empty list.
    /// </summary>
    private Task<IUserActionsCollector>? _statisticsSenderTask;
    private readonly ISettingsManager _settingsManager;
    /// <summary>
    /// Declared volatile so a read from another thread sees the latest write. It starts as Loading,
    /// and every later write goes through the ListState setter.
    /// </summary>
    private volatile ViewModelState _listState;
    private readonly FeaturePromoModeSelector _promoModeSelector;
    private readonly DelegateCommand _tileCommand;
    private readonly DelegateCommand _tileResetCommand;
    private readonly DelegateCommand _showIgnoredCommand;
    private readonly IProductFeature _feature;
    private readonly Lazy<IUnwantedProductStatisticsSender> _unwantedProductStatisticsSenderProvider;
    private readonly ViewNavigator _viewNavigator;
    private readonly Lazy<NavigationInMainWindow> _navigationInMainWindow;
    private readonly PurchaseScenarioHolder _purchaseScenarioHolder;
    /// <summary>
    /// Kept separate from TileState because an empty result shows the notice only when a scan has
    /// just finished.
    /// </summary>
    private bool _isNoResultNotificationDisplayed;
    /// <summary>
    /// Fetched on the first call to UpdateTileServiceStatus that passes both the promo and blocked
    /// checks, so its Changed event is subscribed at most once.
    /// </summary>
    private UnwantedProductScanSettingsController? _unwantedProductScanSettingsController;
    /// <summary>
    /// Latest settings snapshot, which IsAutoStartEnabled reads.
    /// </summary>
    private UnwantedProductScanSettings? _unwantedProductScanSettings;

    #endregion

    #region Constructor(s)

    /// <summary>
    /// The base class receives the rarely-used-products scan. The product list, the event
    /// subscriptions and the feature handler are set up only when the feature is available;
    /// otherwise ProductsViewModel and ScanViewModel are left unassigned.
    /// </summary>
    public OldProgramsPageViewModel(OldProgramsScanViewModel scanViewModel, ISettingsManager settingsManager,
        Lazy<PupsProductService> oldProgramsServiceProvider,
        Lazy<PupsIgnoredProductService> ignoredOldProgramsServiceProvider,
        Lazy<PupsViewModelBuilder> viewModelBuilderProvider,
        Lazy<IUnwantedProductStatisticsSender> unwantedProductStatisticsSenderProvider,
        ViewNavigator viewNavigator,
        Lazy<NavigationInMainWindow> navigationInMainWindow,
        IProductFeaturesProvider featuresProvider,
        FeaturePromoModeSelector promoModeSelector,
        ProtectionLevelViewModel protectionLevelViewModel,
        PurchaseScenarioHolder purchaseScenarioHolder)
        : base(scanViewModel.RarelyUsedProductsScan)
    {
        Guard.ArgumentIsNotNull(scanViewModel, nameof(scanViewModel));
        Guard.ArgumentIsNotNull(oldProgramsServiceProvider, nameof(oldProgramsServiceProvider));
        Guard.ArgumentIsNotNull(ignoredOldProgramsServiceProvider, nameof(ignoredOldProgramsServiceProvider));
        Guard.ArgumentIsNotNull(viewModelBuilderProvider, nameof(viewModelBuilderProvider));
        _promoModeSelector = Guard.EnsureArgumentIsNotNull(promoModeSelector);
        _settingsManager = Guard.EnsureArgumentIsNotNull(settingsManager);
        _unwantedProductStatisticsSenderProvider = Guard.EnsureArgumentIsNotNull(unwantedProductStatisticsSenderProvider);
        _viewNavigator = Guard.EnsureArgumentIsNotNull(viewNavigator);
        _navigationInMainWindow = Guard.EnsureArgumentIsNotNull(navigationInMainWindow);
        ProtectionLevelViewModel = Guard.EnsureArgumentIsNotNull(protectionLevelViewModel);
        _purchaseScenarioHolder = Guard.EnsureArgumentIsNotNull(purchaseScenarioHolder);

        // Enabled only while at least one product is ignored; OnIgnoredCountChanged re-raises its
        // CanExecute.
        _showIgnoredCommand = new DelegateCommand(_viewNavigator.ShowPerformanceToolsApplicationIgnoreList,
            () => IgnoredProblemCount > 0);
        // Usable in every service status except Blocked; UpdateTileServiceStatus re-raises
        // CanExecute after each recomputation.
        _tileCommand = new DelegateCommand(OnTileCommand, () => TileServiceStatus != TileServiceStatus.Blocked);
        // Enabled only in CompletedHasResult; the TileState setter re-raises CanExecute on every
        // change.
        _tileResetCommand = new DelegateCommand(OnTileResetCommand, () => HasResult);
        ShowSettingsCommand = new DelegateCommand(_viewNavigator.ShowPerformanceSettingsPage);
        _listState = ViewModelState.Loading;

        _feature = featuresProvider.GetFeatureById(FeatureId.UnwantedProductScan);
        if (_feature.IsAvailable)
        {
            var productsViewModel = viewModelBuilderProvider.Value.CreateProductListViewModel(
                oldProgramsServiceProvider.Value,
                ignoredOldProgramsServiceProvider.Value);

            ProductsViewModel = productsViewModel;
            ScanViewModel = scanViewModel;
            // The list is evaluated once against the current items before the handlers are
            // attached for later changes.
            RefreshList();
            Subscribe(scanViewModel, productsViewModel);
            _feature.AddWeakHandled(OnFeatureChanged);
        }
        // Runs whether or not the feature is available, so the tile always starts with a computed
        // service status.
        UpdateTileServiceStatus();

    }
    #endregion
    #region Properties(s)

    public string DebugInfo => $"TileState={TileState} TileServiceStatus={TileServiceStatus} ListState={ListState} "
                             + $"IsRunning={IsRunning} IsBlocked={IsBlocked} "
                             + $"ScanState={ScanViewModel?.ScanState} CompletionState='{ScanViewModel?.CompletionState}' "
                             + $"ShowIgnoredProblem={ShowIgnoredProblem}";


    public bool IsNoResultNotificationDisplayed
    {
        get => _isNoResultNotificationDisplayed;
        set
        {
            if (_isNoResultNotificationDisplayed == value)
                return;

            _isNoResultNotificationDisplayed = value;
            RaisePropertyChanged(nameof(IsNoResultNotificationDisplayed));
        }
    }

    /// <summary>
    /// Признак того, что плитка заблокированна, напрдиме флагом IsEnable или спещиально созданной лицензионной политикой
    /// </summary>
    public bool IsBlocked => !IsInPromoMode && TileServiceStatus == TileServiceStatus.Blocked;

    /// <summary>
    /// Режим промо страницы. Пока что используется 2 режима - полностью заблокированный - и режим промо без доступа, когда страница не заблокированна, но не понятно, нужно ли она вообще
    /// </summary>
    public bool IsInPromoMode => _promoModeSelector
        .IsPromoModeWithoutAccess(_feature.Id, FeatureCardTileType.OldPrograms);

    /// <summary>
    /// ViewModel сканирования.
    /// </summary>
    public OldProgramsScanViewModel ScanViewModel { get; }

    public ProtectionLevelViewModel ProtectionLevelViewModel { get; }

    /// <summary>
    /// Общее состояние контейнера.
    /// </summary>
    public TileState TileState
    {
        get => _tileState;
        private set
        {
            if (value == _tileState)
                return;

            Tracer.TraceInformation($"TileState {_tileState} new {value}");
            _tileState = value;
            // HasNoResult, HasResult, IsRunning and DebugInfo are all derived from TileState, so
            // they are raised together with it.
            RaisePropertyChanged(nameof(TileState),
                                 nameof(HasNoResult),
                                 nameof(HasResult),
                                 nameof(IsRunning),
                                 nameof(DebugInfo));
            // The reset command's CanExecute depends on HasResult, so it must follow every tile
            // state change.
            _tileResetCommand.RaiseCanExecuteChanged();
        }
    }

    /// <summary>
    /// Задача выполняется.
    /// </summary>
    public bool IsRunning => TileState is TileState.Running or TileState.BackgroundRunning;

    /// <summary>
    /// Результат возвращен, ничего не найдено.
    /// </summary>
    public bool HasNoResult => TileState == TileState.CompletedNoResult;
    
    /// <summary>
    /// Результат возвращен, что-то найдено, возможно.
    /// </summary>
    public bool HasResult => TileState == TileState.CompletedHasResult;
    
    /// <summary>
    /// Состояния, в которых находится карточка в плитке сценария
    /// </summary>
    public TileServiceStatus TileServiceStatus
    {
        get => _tileServiceStatus;
        private set
        {
            if (value == _tileServiceStatus)
                return;

            _tileServiceStatus = value;
            // IsBlocked reads the service status, so it is raised as well.
            RaisePropertyChanged(nameof(TileServiceStatus), nameof(IsBlocked));
        }
    }

    [UiEventEnumProperty("TileState")]
    public ICommand TileCommand => _tileCommand;

    public ICommand TileResetCommand => _tileResetCommand;

    public ICommand ShowSettingsCommand { get; }

    /// <summary>
    /// A new progress view model is built on each read, with OnCancel as its cancel action, so two
    /// reads give two separate instances.
    /// </summary>
    public TaskProgressViewModel TaskProgress =>
        new(ProgressPageType.OldPrograms,
            ScanViewModel,
            OnCancel,
            MainWindowVisualState.ProgressPageScanOrUninstall);

    /// <summary>
    /// Початковое количество найденных неиспользуемых приложений в результатах сканирования.
    /// </summary>
    public int InitialCount { get; private set; }

    /// <summary>
    /// Список старых программ для отображения.
    /// </summary>
    public PupsProductListViewModel ProductsViewModel { get; }

    /// <summary>
    /// Количество старых программ, проигнорированных пользователем.
    /// </summary>
    public int IgnoredProblemCount => ProductsViewModel?.IgnoredItemCount ?? 0;

    /// <summary>
    /// Состояние списка.
    /// </summary>
    public ViewModelState ListState
    {
        get => _listState;
        private set
        {
            if (_listState == value)
                return;
            
            Tracer.TraceInformation($"ListState {_listState} new {value}");
            // The stack trace is written at debug level to show which path caused the transition.
            Tracer.TraceDebug(Environment.StackTrace);
            
            _listState = value;

            RaisePropertyChanged(nameof(ListState));
            // Empty and Filled both mean a finished result. A collector for the Show action is
            // created on a separate task, and the scan's reset timer is restarted. When the timer
            // fires it runs the reset command, which puts the tile back to NeverRun and resets the
            // scan.
            if (value.InAnyState(ViewModelState.Empty | ViewModelState.Filled))
            {
                _statisticsSenderTask = Task.Factory.StartNew(() => _unwantedProductStatisticsSenderProvider.Value
                    .CreateUserActionsCollector(UserAction.Show));

                // Restarted on every move into Empty or Filled, so each new result gets a full
                // timer period.
                ScanViewModel.RestartResetTimer(() => _tileResetCommand.Execute(default));
            }
            else
                _statisticsSenderTask = null;

            RaisePropertyChanged(nameof(DebugInfo));
        }
    }

    /// <summary>
    /// Признак того, что нужно отображать заголовок "Показаны проигнорированные проблемы".
    /// </summary>
    public bool ShowIgnoredProblem
    {
        get => _showIgnoredProblem;
        set
        {
            if (value == _showIgnoredProblem)
                return;
            
            _showIgnoredProblem = value;
            RaisePropertyChanged(nameof(ShowIgnoredProblem));
        }
    }

    /// <summary>
    /// Команда перехода на страницу проигнорированных проблем.
    /// </summary>
    public ICommand ShowIgnoredCommand => _showIgnoredCommand;

    #endregion

    /// <summary>
    /// Попытка запустить сканирование неиспользуемых приложений из имеющегося состояния.
    /// </summary>
    public bool TryStart() => ScanViewModel.TryStart();

    #region Screenshooting

    /// <summary>
    /// Sets the tile and service states directly for screenshots, without any scan events. The
    /// notice follows the tile state: CompletedNoResult turns it on, and every other state turns it
    /// off.
    /// </summary>
    public void ScreenshottingSetTileState(TileState tileState, TileServiceStatus tileServiceStatus)
    {
        TileState = tileState;
        TileServiceStatus = tileServiceStatus;
        IsNoResultNotificationDisplayed = tileState == TileState.CompletedNoResult;
    }
    #endregion

    #region IBackgroundScanAware

    protected override bool IsBackgroundTask(IScanTask task)
    {
        // Only scans whose statistic is a PupsScanStatistic with ScanType.AutoStart count as
        // background scans.
        return task.Statistic is PupsScanStatistic { ScanType: ScanType.AutoStart };
    }

    /// <summary>
    /// Setting _isScanTaskRunning here means the running event raised by the same scan is ignored,
    /// so BackgroundRunning is not overwritten with Running.
    /// </summary>
    protected override void OnBackgroundTaskStarted()
    {
        TileState = TileState.BackgroundRunning;
        ListState = ViewModelState.Scan;
        IsNoResultNotificationDisplayed = false;
        _isScanTaskRunning = true;
    }

    /// <summary>
    /// A stopped background scan ends in the same state as a cancelled foreground scan: list Reset,
    /// tile NeverRun.
    /// </summary>
    protected override void OnBackgroundTaskStopped()
    {
        _isScanTaskRunning = false;
        ListState = ViewModelState.Reset;
        TileState = TileState.NeverRun;
    }

    protected override void OnBackgroundTaskCompleted()
    {
        // Reset is set when a scan stops, fails or is cancelled, so a completion that arrives
        // afterwards leaves the list and tile unchanged.
        if (ListState == ViewModelState.Reset)
            return;

        ScanViewModel.SetScanCompletedState();
        RefreshList();
    }

    #endregion

    #region Navigation

    protected override void OnNavigatedTo(NavigationContext navigationContext)
    {
        Tracer.TraceInformation($"OnNavigatedTo");
        // Every navigation to the page re-evaluates the list against the current items.
        RefreshList();
    }

    protected override void OnNavigatedFrom(NavigationContext navigationContext)
    {
        Tracer.TraceInformation("OnNavigatedFrom");
        CancelNavigationIfRunning();
        ProductsViewModel.OnNavigatedFrom();
        // The send runs as a continuation once the collector has been created. If no collector
        // task exists, nothing is sent.
        _statisticsSenderTask?.ContinueWith(t => t.Result.SendStatistics());
    }

    /// <summary>
    /// Reads the snapshot that UpdateTileServiceStatus assigns just before it reads this property.
    /// </summary>
    private bool IsAutoStartEnabled => _unwantedProductScanSettings.IsAutoScanEnabled;

    private void OnUnwantedProductScanSettingsChanged(object sender, EventArgs e)
        => UpdateTileServiceStatus();

    private void SubscribeUnwantedProductScanSettingsChangedEvents(UnwantedProductScanSettingsController unwantedProgramScanSettingsController)
    {
        // The handler is wrapped together with a lambda that removes the wrapper from Changed
        // again.
        unwantedProgramScanSettingsController.Changed +=
            WeakEventHandler.Wrap(new EventHandler(OnUnwantedProductScanSettingsChanged),
                        h => unwantedProgramScanSettingsController.Changed -= h);
    }

    #endregion
    #region Subscribes

    private void Subscribe(OldProgramsScanViewModel scan, PupsProductListViewModel productsViewModel)
    {
        // The three subscriptions are wrapped the same way, each with a lambda that detaches the
        // wrapper from its own event.
        scan.ScanStateChanged += WeakEventHandler.Wrap<bool, ScanState, ScanState>(OnScanStateChanged,
            h => scan.ScanStateChanged -= h);

        productsViewModel.IgnoredCountChanged += WeakEventHandler.Wrap(
            new Action(OnIgnoredCountChanged),
            h => ProductsViewModel.IgnoredCountChanged -= h);

        productsViewModel.Items.CollectionChanged += WeakEventHandler.Wrap<NotifyCollectionChangedEventHandler>(
            OnCountChanged,
            h => ProductsViewModel.Items.CollectionChanged -= h);
    }
    #endregion

    #region ScanViewModel events

    private void OnScanStateChanged(bool isRunning, ScanState oldScanState, ScanState newScanState)
    {
        // The whole transition runs through Executers.InUiSync before any bound property is
        // changed.
        Executers.InUiSync(() =>
        {
            Tracer.TraceInformation($"OnScanStateChanged(isRunning: {isRunning}, old: {oldScanState}, new: {newScanState})");

            try
            {
                if (isRunning)
                {
                    // A second running event for a scan that is already tracked (for example a
                    // background scan already shown as BackgroundRunning) is ignored.
                    if (_isScanTaskRunning)
                        return;
                    
                    ListState = ViewModelState.Scan;
                    TileState = TileState.Running;
                    IsNoResultNotificationDisplayed = false;
                    _isScanTaskRunning = true;
                    return;
                }

                // For a non-running event, only ScanCompleted refreshes the list, and only when
                // the list was not reset. Initial, Scaning, ScanFail and Canceled all return the
                // tile to NeverRun.
                switch (newScanState)
                {
                    case ScanState.ScanCompleted:
                        if (ListState != ViewModelState.Reset)
                            RefreshList();
                        break;

                    case ScanState.Initial:
                    case ScanState.Scaning:
                    case ScanState.ScanFail:
                    case ScanState.Canceled:
                        _isScanTaskRunning = false;
                        ListState = ViewModelState.Reset;
                        TileState = TileState.NeverRun;
                        break;

                    default:
                        // Any other ScanState value throws, so a new enum member needs a case
                        // here.
                        throw new UnexpectedValueException(newScanState);
                }
            }

            finally
            {
                // Raised in finally, so it also runs after the early return and after the throw.
                RaisePropertyChanged(nameof(IsNoResultNotificationDisplayed),
                                    nameof(DebugInfo));
            }
        });
    }
    #endregion

    #region List
    /// <summary>
    /// Обновление списка неиспользуемых приложений.
    /// </summary>
    private void RefreshList()
    {
        Tracer.TraceInformation($"RefreshList ListState={ListState}");

        // While the scan is Canceled, the list is neither refreshed nor re-evaluated, so the Reset
        // state set by the cancellation stays in place.
        if (ScanViewModel.ScanState == ScanState.Canceled)
        {
            Tracer.TraceInformation($"RefreshList exit because canceled state.");
            return;
        }

        CancelNavigationIfRunning();
        // The product list is refreshed first, so UpdateListState counts the fresh items.
        ProductsViewModel.Refresh();

        UpdateListState();
        RaisePropertyChanged(nameof(DebugInfo));
    }

    private void CancelNavigationIfRunning()
    {
    }

    private void OnCountChanged(object sender, NotifyCollectionChangedEventArgs e)
    {
        Tracer.TraceInformation($"OnCountChanged ListState={ListState} Action={e.Action} NewItems='{e?.NewItems}' OldItems='{e?.OldItems}' sender={sender}");
        
        // Item changes during a scan or after a reset do not move the list to Empty or Filled.
        // Only other states, such as Loading, Empty or Filled, re-evaluate it.
        if (ListState.In(ViewModelState.Scan, ViewModelState.Reset))
            return;

        Tracer.TraceInformation($"OnCountChanged call UpdateListState ListState={ListState}");

        UpdateListState();
    }

    private void OnIgnoredCountChanged()
    {
        // Also called at the end of UpdateListState, so the ignored count, the ignore-list command
        // and the header follow every list update.
        Executers.InUiSync(() =>
        {
            RaisePropertyChanged(nameof(IgnoredProblemCount));
            _showIgnoredCommand.RaiseCanExecuteChanged();
            // The header is shown exactly while at least one product is ignored.
            ShowIgnoredProblem = IgnoredProblemCount > 0;
        });
    }

    /// <summary>
    /// Обновление состояния списка.
    /// </summary>
    private void UpdateListState()
    {
        Executers.InUiSync(() =>
        {
            var state = ListState;
            var tileState = TileState;

            // Counts only Installed items, so it can be lower than Items.Count. For example, five
            // items of which two are not Installed give 3.
            InitialCount = ProgramsThatCanBeUninstall;
            // The total item count, not InitialCount, picks the state: any item at all gives
            // Filled and CompletedHasResult, even if none of them is Installed.
            if (ProductsViewModel.Items.Count > 0)
            {
                ListState = ViewModelState.Filled;
                TileState = TileState.CompletedHasResult;
                IsNoResultNotificationDisplayed = false;
            }
            else
            {
                // The notice is shown only when a scan has just finished. An empty list reached
                // through navigation or a refresh with no scan shows no notice.
                IsNoResultNotificationDisplayed = _isScanTaskRunning;
                ListState = ViewModelState.Empty;
                TileState = TileState.CompletedNoResult;
            }

            OnIgnoredCountChanged();

            // Cleared after use, so the next refresh that has no scan keeps the notice off.
            _isScanTaskRunning = false;
            RaisePropertyChanged(nameof(IsNoResultNotificationDisplayed),
                                 nameof(InitialCount));

            Tracer.TraceInformation($"UpdateListState ListState: old={state} new={ListState}; TileState: old={tileState} new={TileState}; HasResult={ScanViewModel.HasResult} IsRunning={ScanViewModel.IsRunning} ScanState={ScanViewModel.ScanState} ProgramsThatCanBeUninstall={ProgramsThatCanBeUninstall} InitialCount={InitialCount}");
        });
    }

    /// <summary>
    /// Подсчитывает количество неиспользуемых приложений, которые можно удалить.
    /// </summary>
    private int ProgramsThatCanBeUninstall
        => ProductsViewModel.Items.Count(x => x.Status == PupsProductStatus.Installed);

    #endregion

    /// <summary>
    /// Cancel action given to each TaskProgress instance. It only resets the scan and does not
    /// change the tile or list state directly.
    /// </summary>
    private void OnCancel()
    {
        Tracer.TraceInformation($"OnCancel ScanState={ScanViewModel.ScanState} ListState={ListState}");
        ScanViewModel.ResetScan();
    }

    /// <summary>
    /// Обработка нажатия на плитку.
    /// </summary>
    private void OnTileCommand()
    {
        Tracer.TraceInformation($"OnTileCommand" + $" call " + $"TileState={TileState}");

        switch (TileState)
        {
            case TileState.NeverRun:
                // In promo mode, a NeverRun tile opens an extend-protection purchase promo for
                // this card instead of starting a scan.
                if (IsInPromoMode)
                {
                    var scenario = PurchaseScenarioTypes.CreateExtendProtectionScenarioForFeatureTile(_purchaseScenarioHolder,
                        FeatureCardTileType.OldPrograms);
                    _viewNavigator.ShowExtendProtectionPromo(scenario);
                }
                else
                {
                    ScanViewModel.TryStart();
                }
                break;
            // A background scan is stopped through its scan task, while a foreground scan is
            // stopped through the scan view model.
            case TileState.BackgroundRunning:
                ScanViewModel.ScanTask.Stop();
                break;
            case TileState.Running:
                // Pressing a Running tile whose scan is already Canceled does nothing.
                if (ScanViewModel.ScanState == ScanState.Canceled)
                    break;
                ScanViewModel.Stop();
                break;
            case TileState.CompletedHasResult:
            {
                // With results, the tile opens the full unused-programs page in the main window
                // instead of scanning again.
                _navigationInMainWindow.Value.ShowInMainWindowEx<OldProgramsPage>();
                break;
            }
            // An empty or failed result starts a new scan, the same as a NeverRun tile outside
            // promo mode.
            case TileState.CompletedNoResult:
            {
                ScanViewModel.TryStart();
                break;
            }
            case TileState.Failed:
                ScanViewModel.TryStart();
                break;
            
            default:
                // An unknown tile state throws, so a new TileState member needs a case here.
                throw new UnexpectedValueException(TileState);
        }
        RaisePropertyChanged(nameof(DebugInfo));
    }

    /// <summary>
    /// Восстановление дефолтных настроек плитки.
    /// </summary>
    private void OnTileResetCommand()
    {
        // Reached from the reset button and from the timer restarted in the ListState setter. The
        // list state is left as it is here.
        var old = TileState;
        TileState = TileState.NeverRun;
        ScanViewModel.ResetScan();
        RaisePropertyChanged(nameof(DebugInfo));
        Tracer.TraceInformation($"OnTileResetCommand: TileState: Old={old} New={TileState}");
    }

    private void OnFeatureChanged(object sender, EventArgs e) => UpdateTileServiceStatus();

    private void UpdateTileServiceStatus()
    {
        // Promo mode is checked first and gives Stopped even for a feature that is not available
        // or is blocked; IsBlocked is false in promo mode in any case.
        if (IsInPromoMode)
        {
            TileServiceStatus = TileServiceStatus.Stopped;
        }
        else if (!_feature.IsAvailableAndNotBlocked())
        {
            TileServiceStatus = TileServiceStatus.Blocked;
        }
        else
        {
            // The controller is fetched and subscribed only once, and the settings are read again
            // on every call.
            if (_unwantedProductScanSettingsController == null)
            {
                _unwantedProductScanSettingsController = _settingsManager.UnwantedProductScanSettings;
                SubscribeUnwantedProductScanSettingsChangedEvents(_unwantedProductScanSettingsController);
            }

            _unwantedProductScanSettings = _unwantedProductScanSettingsController.GetSettings();
            RaisePropertyChanged(nameof(_unwantedProductScanSettings));

            // Auto-scan on gives Scaning, and auto-scan off gives Stopped.
            TileServiceStatus = IsAutoStartEnabled
                ? TileServiceStatus.Scaning
                : TileServiceStatus.Stopped;
        }
        // The tile command's CanExecute depends on Blocked, so it is refreshed after every
        // recomputation.
        _tileCommand.RaiseCanExecuteChanged();
    }

    /// <summary>
    /// Always true, so this view model stays in the region's navigation history.
    /// </summary>
    bool IRegionMemberHistoryLifetime.ShouldKeepInHistory => true;

    void IUiEventModifierForCommandClick.ModifyCommandClickEvent(CommandInfo command, UiEventBuilder builder)
    {
        // Clicks on the tile and reset commands are tagged with the Performance window identifier;
        // other commands are left unchanged.
        if (command.Command == TileCommand || command.Command == TileResetCommand)
        {
            builder.SetData(new WindowElementActionData()
            {
                WindowBusinessIdentifier = "Performance"
            });
        }
    }

    void ICommandTechnicalIdModifier.ModifyCommandTechnicalId(CommandInfo command, TechnicalIdBuilder builder)
    {
        // The promo flag is added only for the tile command in NeverRun, the one state where promo
        // mode changes what the click does.
        if (command.Command == TileCommand && TileState == TileState.NeverRun)
            builder.AppendFlag("IsInPromoMode", IsInPromoMode);
    }
}
