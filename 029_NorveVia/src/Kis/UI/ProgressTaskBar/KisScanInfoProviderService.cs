/*
 * Tracks scan progress from a cached array of live scan tasks and re-subscribes to their events
 * each time the list is refreshed. UpdateTaskList runs on the UI thread and drops the previous
 * subscriptions. Unless the device is idle, it loads the current tasks, subscribes to them,
 * decides whether progress is displayed, raises the state change and requests statistics.
 * UpdateProgress uses the same array to count active tasks and report the lowest completion
 * fraction, then raises the progress change. The constructor calls Initialize after the base
 * setup.
 */
using NorveVia.Kis.UI.Services.Scan;
using NorveVia.Platform.NativeInterop.Enums.TaskManager;
using NorveVia.Platform.UI.ProgressTaskBar;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.UI.Core.Navigation;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using System.Diagnostics.CodeAnalysis;
using System.Linq;

namespace NorveVia.Kis.UI.ProgressTaskBar;

[SuppressMessage("Readability", "RCS1175", Justification = "WrMI-32926")]
internal sealed class KisScanInfoProviderService : ScanInfoProviderService
{
    public KisScanInfoProviderService(ScanTaskManager scanTaskManager, IdleStateProvider idleStateProvider,
        IPlatformSettingsManager settingsManager) : base(scanTaskManager, idleStateProvider, settingsManager)
    {
        Initialize();
    }

    protected override void UpdateTaskList()
    {
        Tracer.TraceMethodStart(
            $"IsProgressDisplayed={IsProgressDisplayed} TaskCount={_allCommonTasks.Length}");

        Guard.AssertIsUiThread();

        // Unsubscribing happens before the idle check, so while idle the cached tasks stay in the
        // array but have no subscriptions.
        UnsubscribeFromTaskEvents(_allCommonTasks);

        if (IsIdle)
        {
            Tracer.TraceMethodFinish("Don't update task list because of idle state");
            return;
        }

        Tracer.TraceMethodInfo("Updating Task List");

        SubscribeToTaskEvents(_allCommonTasks = GetCommonTasks());

        // A task in IdleConfigurationRestored still counts as active for progress but does not by
        // itself make progress displayed.
        IsProgressDisplayed = _allCommonTasks
            .Any(t => IsActiveState(t.ProfileState) && t.ProfileState != ProfileState.IdleConfigurationRestored);
        RaiseStateChanged();

        RequestUpdateStatistics();

        Tracer.TraceMethodFinish(
            $"Common Task List ({_allCommonTasks.Length}): [{string.Join(", ", _allCommonTasks)}];\r\n" +
            $"IsProgressDisplayed = {IsProgressDisplayed}");
    }

    protected override void UpdateProgress()
    {
        Guard.AssertIsUiThread();

        var runningProductTasks = _allCommonTasks.Where(t => IsActiveState(t.ProfileState)).ToArray();

        var oldActiveTasksCount = ActiveTasksCount;
        var oldCompletionPercent = CompletionPercent;

        ActiveTasksCount = runningProductTasks.Length;
        // The slowest task sets the value; for example, tasks at 30% and 90% give 0.3.
        CompletionPercent = ActiveTasksCount == 0
            ? 0
            : runningProductTasks
                .Select(task => task.CompletionPercent * 0.01)
                .Min();

        // Tracing happens only when the count or the fraction changed, but the progress event
        // below is raised every time.
        if (oldCompletionPercent != CompletionPercent || oldActiveTasksCount != ActiveTasksCount)
        {
            Tracer.TraceInformation(
                $"Running Common Tasks: {string.Join(", ", runningProductTasks)};\r\n" +
                $"CompletionPercent = {CompletionPercent * 100}");
        }

        RaiseProgressChanged();
    }

    /// <summary>
    /// Starts empty so that the first unsubscribe and UpdateProgress work before any task list has
    /// been loaded.
    /// </summary>
    private LiveScanTask[] _allCommonTasks = [];
}
