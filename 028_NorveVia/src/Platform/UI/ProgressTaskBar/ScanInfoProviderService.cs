using System;
using System.Collections.Generic;
using System.Linq;
using NorveVia.Kis.UI.Services.Scan;
using NorveVia.Platform.NativeInterop.Enums.TaskManager;
using NorveVia.Platform.UI.Services.Scan;
using NorveVia.Platform.UI.Services.Scan.Common;
using NorveVia.Platform.UI.Shell.ProgressTaskBar;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.UI.Core.Navigation;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Threading.Executing;
using AppSettings = NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.ApplicationSettings;

namespace NorveVia.Platform.UI.ProgressTaskBar;

/// <summary>
/// Scan progress for the task bar. The product's provider picks the tasks (UpdateTaskList) and
/// computes the progress (UpdateProgress); this base watches the scan task list, the idle state
/// and the subscribed tasks, and runs both on the UI thread.
/// </summary>
public abstract class ScanInfoProviderService : IScanInfoProviderService
{
    protected readonly ComponentTracer Tracer;
    protected readonly IPlatformSettingsManager SettingsManager;
    protected readonly object LockApplicationSettings = new object();

    private readonly ScanTaskManagerBase _scanTaskManager;
    private readonly IdleStateProvider _idleStateProvider;
    private readonly HashSet<LiveScanTask> _subscribedTasks = new HashSet<LiveScanTask>();
    private AppSettings.Settings _applicationSettings;

    protected ScanInfoProviderService(ScanTaskManagerBase scanTaskManager, IdleStateProvider idleStateProvider,
        IPlatformSettingsManager settingsManager)
    {
        _scanTaskManager = Guard.EnsureArgumentIsNotNull(scanTaskManager);
        _idleStateProvider = Guard.EnsureArgumentIsNotNull(idleStateProvider);
        SettingsManager = Guard.EnsureArgumentIsNotNull(settingsManager);
        Tracer = ComponentTracer.Get("Scan", this, false);
    }

    public event EventHandler StateChanged;

    public event EventHandler ProgressStateChanged;

    public int ActiveTasksCount { get; protected set; }

    public bool IsProgressDisplayed { get; protected set; }

    public bool IsActive => IsProgressDisplayed;

    public double CompletionPercent { get; protected set; }

    protected bool IsIdle => _idleStateProvider.IsIdle;

    /// <summary>
    /// The applied application settings, read on first use; a change replaces them under
    /// LockApplicationSettings and rebuilds the task list.
    /// </summary>
    protected AppSettings.Settings ApplicationSettings
    {
        get
        {
            if (_applicationSettings == null)
            {
                _applicationSettings = SettingsManager.ApplicationSettings.GetSettings();
                SettingsManager.ApplicationSettings.Changed += OnApplicationSettingsChanged;
            }
            return _applicationSettings;
        }
    }

    /// <summary>
    /// Called by the product's provider once its own fields are set: subscribes to the task list
    /// and idle changes and builds the first task list on the UI thread.
    /// </summary>
    protected void Initialize()
    {
        _scanTaskManager.TaskListChanged += OnTaskListChanged;
        _idleStateProvider.IdleStarted += OnIdleStateChanged;
        _idleStateProvider.IdleStopped += OnIdleStateChanged;
        Executers.InUiAsync(UpdateTaskList);
    }

    protected abstract void UpdateTaskList();

    protected abstract void UpdateProgress();

    protected LiveScanTask[] GetCommonTasks() => _scanTaskManager.GetAllScanTasks().ToArray();

    /// <summary>
    /// A task shows progress while it is starting, running, pausing, paused, resuming or stopping.
    /// </summary>
    protected static bool IsActiveState(ProfileState state) => state switch
    {
        ProfileState.Starting or ProfileState.Running or ProfileState.RunningMalfunction or ProfileState.Pausing
            or ProfileState.Paused or ProfileState.Resuming or ProfileState.Stopping
            or ProfileState.IdleConfigurationRestored => true,
        _ => false
    };

    protected void SubscribeToTaskEvents(LiveScanTask[] tasks)
    {
        foreach (LiveScanTask task in tasks)
        {
            if (_subscribedTasks.Add(task))
            {
                task.ProfileStateChanged += OnTaskProfileStateChanged;
                task.StatisticsChanged += OnScanTaskStateChanged;
            }
        }
    }

    protected void UnsubscribeFromTaskEvents(LiveScanTask[] tasks)
    {
        foreach (LiveScanTask task in tasks)
        {
            if (_subscribedTasks.Remove(task))
            {
                task.ProfileStateChanged -= OnTaskProfileStateChanged;
                task.StatisticsChanged -= OnScanTaskStateChanged;
            }
        }
    }

    /// <summary>
    /// Asks the active subscribed tasks for fresh statistics; each change comes back through
    /// OnScanTaskStateChanged.
    /// </summary>
    protected void RequestUpdateStatistics()
    {
        foreach (LiveScanTask task in _subscribedTasks.Where(t => IsActiveState(t.ProfileState)).ToArray())
        {
            task.RefreshStatistics();
        }
    }

    protected void OnScanTaskStateChanged(object sender, EventArgs e) => Executers.InUiAsync(UpdateProgress);

    protected void OnScanTaskStateChanged() => Executers.InUiAsync(UpdateProgress);

    protected void RaiseStateChanged() => StateChanged?.Invoke(this, EventArgs.Empty);

    protected void RaiseProgressChanged() => ProgressStateChanged?.Invoke(this, EventArgs.Empty);

    private void OnTaskProfileStateChanged(ProfileStatusChanges changes) => Executers.InUiAsync(UpdateTaskList);

    private void OnTaskListChanged() => Executers.InUiAsync(UpdateTaskList);

    private void OnIdleStateChanged(object sender, EventArgs e) => Executers.InUiAsync(UpdateTaskList);

    private void OnApplicationSettingsChanged(object sender, EventArgs e)
    {
        lock (LockApplicationSettings)
        {
            _applicationSettings = SettingsManager.ApplicationSettings.GetSettings();
        }
        Executers.InUiAsync(UpdateTaskList);
    }
}
