/*
 * Tracks the scan tasks shown in the progress task bar: the common live scan tasks plus those
 * integrity check tasks the current task-control policy allows. UpdateTaskList rebuilds both
 * arrays on the UI thread, moves event subscriptions from the old tasks to the new ones and
 * decides whether progress is displayed. UpdateProgress reads the same arrays, counts the tasks
 * that are both active and visible, and reports the lowest completion among them. Visibility is
 * looked up from the profile info provider by profile name on each progress update.
 */
using System.Linq;
using NorveVia.Kes.UI.Services.Scan;
using NorveVia.Kes.UI.Services.Scan.Common;
using NorveVia.Kis.UI.Services.Scan;
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.NativeInterop.Eka.ProductPlatform;
using NorveVia.Platform.UI.ProgressTaskBar;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.UI.Core.Navigation;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Kes.UI.ProgressTaskBar;

internal sealed class KesScanInfoProviderService : ScanInfoProviderService
{
    private readonly KesScanTaskManager _kesScanTaskManager;
    private readonly IProfileInfoProvider _profileInfoProvider;

    /// <summary>
    /// Both arrays start empty so the first UpdateTaskList can unsubscribe from them without a null
    /// check.
    /// </summary>
    private IntegrityCheckScanTask[] _integrityCheckScanTasks = [];
    private LiveScanTask[] _allCommonTasks = [];

    public KesScanInfoProviderService(
        KesScanTaskManager kesScanTaskManager,
        IdleStateProvider idleStateProvider,
        IPlatformSettingsManager settingsManager,
        IProfileInfoProvider profileInfoProvider)
        : base(kesScanTaskManager, idleStateProvider, settingsManager)
    {
        _kesScanTaskManager = kesScanTaskManager;
        _profileInfoProvider = profileInfoProvider;
        // Runs after both fields are assigned, so any override reached during initialization finds
        // them set.
        base.Initialize();
    }

    protected override void UpdateTaskList()
    {
        Guard.AssertIsUiThread();

        // Unsubscribing comes first, even when idle, so no handler stays attached to tasks that
        // are dropped.
        UnsubscribeFromTaskEvents(_allCommonTasks, _integrityCheckScanTasks);

        // While idle the arrays keep their previous tasks without subscriptions, and
        // IsProgressDisplayed and the state event are left untouched.
        if (IsIdle)
        {
            Tracer.TraceInformation("Don't update task list because of idle state");
            return;
        }

        Tracer.TraceInformation("Updating Task List");

        _allCommonTasks = GetCommonTasks();
        _integrityCheckScanTasks = GetAllAllowedIntegrityCheckScanTaskByPolicy();

        SubscribeToTaskEvents(_allCommonTasks, _integrityCheckScanTasks);

        // Progress is displayed if any task in either list is in an active state, whether or not
        // its profile is visible.
        IsProgressDisplayed = _allCommonTasks.Any(t => IsActiveState(t.ProfileState)) ||
                              _integrityCheckScanTasks.Any(t => IsActiveState(t.ProfileState));

        RaiseStateChanged();

        Tracer.TraceInformation($"""
                                 Common Task List: [{string.Join(", ", _allCommonTasks)}];
                                 Integrity Check Task List: [{string.Join(", ",
                                     _integrityCheckScanTasks.Select(t => t.CurrentProfileNativeName))}]
                                 IsProgressDisplayed={IsProgressDisplayed}
                                 """);
    }

    protected override void UpdateProgress()
    {
        Guard.AssertIsUiThread();

        LiveScanTask[] commonTasks = _allCommonTasks;
        IntegrityCheckScanTask[] integrityCheckScanTasks = _integrityCheckScanTasks;

        LiveScanTask[] activeCommonTasks = commonTasks.Where(t => IsActiveState(t.ProfileState) && IsVisibleTask(t.Name))
                                                  .ToArray();
        IntegrityCheckScanTask[] activeIntegrityCheckScanTasks = integrityCheckScanTasks
                                                                 .Where(t => IsActiveState(t.ProfileState) &&
                                                                            IsVisibleTask(t.CurrentProfileNativeName))
                                                                 .ToArray();
        // The previous values serve only to decide below whether the change is worth tracing.
        var completionPercent = CompletionPercent;
        var activeTasksCount = ActiveTasksCount;

        ActiveTasksCount = activeCommonTasks.Length + activeIntegrityCheckScanTasks.Length;

        // Common task percentages are scaled by 0.01 to the 0..1 fraction used by integrity check
        // statistics (the trace multiplies those by 100), and the minimum is taken: active tasks
        // at 40 and 0.75 give 0.4. With no active tasks the result is 0, so Min never runs on an
        // empty sequence.
        CompletionPercent = ActiveTasksCount == 0
                                ? 0
                                : activeCommonTasks.Select(task => task.CompletionPercent * 0.01)
                                                   .Concat(activeIntegrityCheckScanTasks.Select(task =>
                                                                task.TaskStatistic.CompletionPercent))
                                                   .Min();

        if (completionPercent != CompletionPercent || !(activeTasksCount == ActiveTasksCount))
        {
            Tracer.TraceInformation($"""
                                     Running Common Tasks: {string.Join(", ", activeCommonTasks.Select(t => $"{t.Name} - {t.CompletionPercent}"))};
                                     Running Integrity Check Tasks: {string.Join(", ", activeIntegrityCheckScanTasks.Select(t => $"{t.CurrentProfileNativeName} - {t.TaskStatistic.CompletionPercent * 100}"))};
                                     CompletionPercent = {CompletionPercent * 100}
                                     """);
        }

        // Raised on every call, whether or not anything changed.
        RaiseProgressChanged();
    }

    private void SubscribeToTaskEvents(LiveScanTask[] commonTasks, IntegrityCheckScanTask[] integrityCheckScanTasks)
    {
        SubscribeToTaskEvents(commonTasks);
        Tracer.TraceInformation("Subscribe on integrity check tasks events");
        foreach (IntegrityCheckScanTask task in integrityCheckScanTasks) task.StateChanged += OnScanTaskStateChanged;
    }

    private void UnsubscribeFromTaskEvents(LiveScanTask[] commonTasks, IntegrityCheckScanTask[] integrityCheckScanTasks)
    {
        UnsubscribeFromTaskEvents(commonTasks);
        Tracer.TraceInformation("Unsubscribe from integrity check tasks events");
        foreach (IntegrityCheckScanTask task in integrityCheckScanTasks) task.StateChanged -= OnScanTaskStateChanged;
    }

    private IntegrityCheckScanTask[] GetAllAllowedIntegrityCheckScanTaskByPolicy()
    {
        // The policy filter reads ApplicationSettings.TaskControl under LockApplicationSettings.
        lock (LockApplicationSettings)
        {
            return _kesScanTaskManager.GetAllIntegrityCheckScanTasks()
                                       .Where(t => t.IsAllowedByPolicyTask(ApplicationSettings.TaskControl))
                                       .ToArray();
        }
    }

    private bool IsVisibleTask(LiveScanTask t) => IsActiveState(t.ProfileState) && IsVisibleTask(t.Name);

    private bool IsVisibleTask(IntegrityCheckScanTask t) =>
        IsActiveState(t.ProfileState) && IsVisibleTask(t.CurrentProfileNativeName);

    private bool IsVisibleTask(string profileName)
    {
        // The result code is only traced; the returned visibility is whatever the provider wrote
        // to the out parameter, even when rc reports failure.
        var isVisible = true;
        ResultCode rc = _profileInfoProvider.GetProfileVisibilityProperty(profileName, out isVisible);
        Tracer.TraceInformation($"Scan info provider got visibility for {profileName} = {isVisible} with result {rc}");
        return isVisible;
    }
}
