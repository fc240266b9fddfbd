/*
 * Mirrors a WeakSettingsService check as a total-scan task. Start clears the detailed success
 * state, subscribes to the service's StateChanged and starts the check. Each notification maps the
 * service state onto ScanTaskState, with Idle becoming Success and a detailed reason chosen from
 * the previous task state. Reaching Idle ends the subscription, while the other states keep it.
 * Start does not call the base, so State stays unchanged until the first notification arrives.
 */
using System;

using NorveVia.Kis.UI.Services.Threats;
using NorveVia.Kis.UI.Services.Tile;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.Platform.UI.Shell.Services.ProductFeatures;
using NorveVia.Platform.UI.Shell.TotalScan;
using NorveVia.UI.Framework.Extensions.Objects;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Kis.UI.Services.TotalScan.ScanTasks;

public sealed class WeakSettingsTask : TotalScanTaskBase
{
    private readonly WeakSettingsService _weakSettingsService;

    public WeakSettingsTask(WeakSettingsService weakSettingsService,
                            IProductFeaturesProvider productFeaturesProvider,
                            ITileVisibilityProviderFactory tileVisibilityProviderFactory) :
        base(TotalScanTaskType.WeakSettings, FeatureId.WeakSettings, FeatureCardTileType.WeakSettings, productFeaturesProvider, tileVisibilityProviderFactory)
    {
        _weakSettingsService = Guard.EnsureArgumentIsNotNull(weakSettingsService);
    }

    public TaskSuccessDetailedState SuccessState { get; private set; }

    public int WeakSettingsCount => _weakSettingsService.WeakSettingsCount;

    public override void Start()
    {
        // Cleared so a new run does not show the previous run's reason.
        SuccessState = TaskSuccessDetailedState.None;
        Subscribe();
        _weakSettingsService.StartCheckAsync();
    }

    public override void Stop()
    {
        // Sets Idle, then unsubscribes before cancelling, so notifications caused by the
        // cancellation are not handled.
        base.Stop();
        Unsubscribe();
        _weakSettingsService.CancelAsync();
    }

    private void Subscribe()
    {
        // Removing before adding keeps a single handler even if Start runs twice.
        _weakSettingsService.StateChanged -= OnTaskChanged;
        _weakSettingsService.StateChanged += OnTaskChanged;
    }

    private void Unsubscribe()
    {
        _weakSettingsService.StateChanged -= OnTaskChanged;
    }

    private void OnTaskChanged(object sender, EventArgs e)
    {
        UpdateTaskState();
    }

    private void UpdateTaskState()
    {
        // A user stop takes priority over the service state: the task goes to Idle and
        // SuccessState is left unchanged.
        if (_weakSettingsService.IsStoppedByUser)
        {
            _tracer.TraceInformation("Stopped by user");
            State = ScanTaskState.Idle;
            return;
        }

        var scanState = _weakSettingsService.State;
        _tracer.TraceInformation($"Internal scan state = {scanState}");
        // HasThreats becomes Warning, and any unlisted service state is treated as Error.
        State = scanState switch
        {
            ScanStatusState.Idle => CalculateDetailedState(),
            ScanStatusState.InProgress => ScanTaskState.InProgress,
            ScanStatusState.HasThreats => ScanTaskState.Warning,
            ScanStatusState.Error => ScanTaskState.Error,
            _ => ScanTaskState.Error,
        };

        UnsubscribeOnFinalState(scanState);
    }

    private ScanTaskState CalculateDetailedState()
    {
        // Read before the new state is assigned, so it is the state before this update; Warning to
        // Idle means fixed, InProgress to Idle means clean.
        var previousState = State;

        // Ignored settings win over the previous state. If the previous state was neither Warning
        // nor InProgress, SuccessState keeps its value, which is None after Start. Example:
        // InProgress followed by Idle, with some settings not ignored, gives NoProblems.
        if (_weakSettingsService.AllSettingsAreIgnored)
        {
            SuccessState = TaskSuccessDetailedState.ProblemsIgnored;
        }
        else if (previousState == ScanTaskState.Warning)
        {
            SuccessState = TaskSuccessDetailedState.Fixed;
        }
        else if (previousState == ScanTaskState.InProgress)
        {
            SuccessState = TaskSuccessDetailedState.NoProblems;
        }

        return ScanTaskState.Success;
    }

    /// <summary>
    /// Only Idle ends the subscription; InProgress, Error and HasThreats keep listening, so later
    /// fixes can still turn Warning into Success.
    /// </summary>
    private void UnsubscribeOnFinalState(ScanStatusState scanState)
    {
        if (scanState.In(ScanStatusState.InProgress,
                         ScanStatusState.Error,
                         ScanStatusState.HasThreats))
        {
            return;
        }

        Unsubscribe();
    }
}
