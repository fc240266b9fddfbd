/*
 * Drives the dashboard's total scan tile by copying the scan service's progress and completed-task
 * count into bindable properties and tying the enabled state to the protection level. Activate
 * subscribes to the service and provider events and reads the current state, and Deactivate
 * removes the same handlers, so the two calls must be paired. Service events go through InUiAsync
 * before UpdateScanInfo runs. When all tasks have completed, a statistics dialog is raised once
 * through InteractionRequest.
 */
using System;
using System.Windows.Input;
using System.Windows.Threading;
using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.Kis.UI.TotalScan;
using NorveVia.Platform.UI.Shell.TotalScan;
using NorveVia.UI.Core.Statistic;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Framework.UiKit.Interactivity;
using NorveVia.UI.Platform.Services;
using NorveVia.Kis.UI.Dashboard.ActionTiles.ViewModel;

namespace NorveVia.Kis.UI.Dashboard.ActionTiles.ViewModel;

[UiEventStatistics(Send = Send.ClickEventsOnly)]
public sealed class TotalScanTileViewModel : ActionTileViewModel
{
    private bool _inProgress;
    /// <summary>
    /// Backs NumberOfScansWithResults and holds the service's CompletedTaskCount as of the last
    /// UpdateScanInfo call.
    /// </summary>
    private int _numberOfCompletedTasks;
    private readonly ITotalScanService _totalScanService;
    private readonly IProtectionLevelProvider _protectionLevelProvider;
    private readonly TotalScanStatisticsService _totalScanStatisticsService;

    public TotalScanTileViewModel(IViewNavigator viewNavigator,
        ITotalScanService totalScanService,
        IProtectionLevelProvider protectionLevelProvider,
        TotalScanStatisticsService totalScanStatisticsService)
    {
        InteractionRequest = new InteractionRequest();

        _totalScanService = Guard.EnsureArgumentIsNotNull(totalScanService, nameof(totalScanService));
        _viewNavigator = Guard.EnsureArgumentIsNotNull(viewNavigator, nameof(viewNavigator));
        _protectionLevelProvider = Guard.EnsureArgumentIsNotNull(protectionLevelProvider, nameof(protectionLevelProvider));
        _totalScanStatisticsService = Guard.EnsureArgumentIsNotNull(totalScanStatisticsService, nameof(totalScanStatisticsService));

        OpenTotalScanCommand = new DelegateCommand(() =>
        {
            _totalScanStatisticsService.SendClickedWithoutData(this, OpenTotalScanCommand, nameof(OpenTotalScanCommand));
            GoToTotalScan();
        });
    }

    public ICommand OpenTotalScanCommand { get; }
    public InteractionRequest InteractionRequest { get; }

    /// <summary>
    /// Read from the protection provider each time it is accessed, and the setter ignores
    /// assignments, so OnProtectionLevelChanged has to raise the change notification itself.
    /// </summary>
    public override bool IsEnabled
    {
        get => !_protectionLevelProvider.IsInLimitedState;
        set
        {
            // is dependent on global protection status and is not changeable
        }
    }

    public int TotalNumberOfScans => _totalScanService.TaskCount;
    /// <summary>
    /// Has no backing field, so UpdateScanInfo raises its change notification explicitly after it
    /// sets the two values it depends on.
    /// </summary>
    public bool InProgressOrHasResults => InProgress || NumberOfScansWithResults > 0;

    public int NumberOfScansWithResults
    {
        get => _numberOfCompletedTasks;
        private set => SetProperty(ref _numberOfCompletedTasks, value);
    }

    public bool InProgress
    {
        get => _inProgress;
        private set => SetProperty(ref _inProgress, value);
    }

    public override void Activate()
    {
        _totalScanService.CompletedTaskCountChanged += OnCompletedTaskCountChanged;
        _totalScanService.IsProgressChanged += OnIsProgressChanged;
        _protectionLevelProvider.ProtectionLevelChanged += OnProtectionLevelChanged;
        // Reads the state directly, because no handler here saw changes that happened while the
        // tile was inactive.
        UpdateScanInfo();
        // Called once by hand so bindings re-read IsEnabled, in case the level changed before the
        // handler was subscribed.
        OnProtectionLevelChanged(this, EventArgs.Empty);
    }

    public override void Deactivate()
    {
        _totalScanService.CompletedTaskCountChanged -= OnCompletedTaskCountChanged;
        _totalScanService.IsProgressChanged -= OnIsProgressChanged;
        _protectionLevelProvider.ProtectionLevelChanged -= OnProtectionLevelChanged;
    }

    private void OnCompletedTaskCountChanged(object sender, EventArgs e)
    {
        InUiAsync(UpdateScanInfo);
    }

    /// <summary>
    /// The bool argument is ignored, because UpdateScanInfo reads IsProgress from the service
    /// itself.
    /// </summary>
    private void OnIsProgressChanged(bool isProgress)
    {
        InUiAsync(UpdateScanInfo);
    }

    private void OnProtectionLevelChanged(object sender, EventArgs e)
    {
        Trace.TraceInformation($"Is total scan enabled due to protection level: {IsEnabled}");

        RaisePropertyChanged(nameof(IsEnabled));
    }

    private void UpdateScanInfo()
    {
        InProgress = _totalScanService.IsProgress;
        NumberOfScansWithResults = _totalScanService.CompletedTaskCount;
        RaisePropertyChanged(nameof(InProgressOrHasResults));
        RaisePropertyChanged(nameof(TotalNumberOfScans));

        // Example: with 3 tasks, the dialog is raised when the completed count reaches 3, and zero
        // tasks never raise it. The flag is set before the dialog is queued, so later updates skip
        // the dialog while the flag stays true.
        if (NumberOfScansWithResults == TotalNumberOfScans && TotalNumberOfScans > 0 && !_totalScanService.HasShownModalWindow)
        {
            _totalScanService.HasShownModalWindow = true;
            // Queued at Background priority, so it runs after higher-priority dispatcher work that
            // is already waiting.
            InUiAsync(() =>
            {
                // TotalNumberOfScans reads the service when the callback runs, not when it was
                // queued.
                var totalScanStatisticsViewModel = new TotalScanStatisticViewModel(_viewNavigator, TotalNumberOfScans);
                InteractionRequest.Raise(totalScanStatisticsViewModel);
            }, DispatcherPriority.Background);
        }

        Trace.TraceInformation($"Update total scan info - in progress: {InProgress}, progress: {NumberOfScansWithResults}/{TotalNumberOfScans}");
    }

    /// <summary>
    /// Unlike OpenTotalScanCommand, this passes true, which the trace text says also starts a scan.
    /// </summary>
    protected override void PrimaryAction()
    {
        Trace.TraceInformation($"Show total scan page and start scan");
        _totalScanStatisticsService.SendClickedWithoutData(this, Command, nameof(Command));
        _viewNavigator.ShowTotalScan(true);
    }

    private void GoToTotalScan()
    {
        Trace.TraceInformation("Show total scan page");
        _viewNavigator.ShowTotalScan(false);
    }

    private static readonly ComponentTracer Trace = ComponentTracer.Get("TotalScan");
}
