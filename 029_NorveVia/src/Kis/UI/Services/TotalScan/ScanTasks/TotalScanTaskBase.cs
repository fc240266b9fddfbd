/*
 * Base for total-scan tasks. It keeps the current ScanTaskState and raises TaskStateChanged only
 * when the value actually changes. It reports availability through a tile-visibility provider
 * built in the constructor from the feature and tile type. Subclasses drive the state through the
 * protected setter, and by default Start moves to InProgress while Stop and ResetState move to
 * Idle. The provider's VisibilityChanged is forwarded as TaskAvailabilityChanged together with the
 * current visibility.
 */
using System;

using NorveVia.Kis.UI.Services.Scan;
using NorveVia.Kis.UI.Services.Tile;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.Platform.UI.Shell.Services.ProductFeatures;
using NorveVia.Platform.UI.Shell.TotalScan;
using NorveVia.UI.Core.Events;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;

namespace NorveVia.Kis.UI.Services.TotalScan.ScanTasks;

public abstract class TotalScanTaskBase : ITotalScanTask
{
    protected readonly ComponentTracer _tracer;
    private readonly ITileVisibilityProvider _tileVisibilityProvider;

    private ScanTaskState _taskState;

    /// <summary>
    /// Both events start with an empty delegate, so they can be raised without a null check even
    /// when nobody subscribes.
    /// </summary>
    public event Action<TotalScanTaskType, ScanTaskState> TaskStateChanged = delegate {};
    public event Action<TotalScanTaskType, bool> TaskAvailabilityChanged = delegate {};

    public TotalScanTaskBase(TotalScanTaskType taskType,
                             FeatureId featureId,
                             FeatureCardTileType tileType,
                             IProductFeaturesProvider productFeaturesProvider,
                             ITileVisibilityProviderFactory tileVisibilityProviderFactory)
    {
        Guard.EnsureArgumentIsNotNull(productFeaturesProvider);
        Guard.EnsureArgumentIsNotNull(tileVisibilityProviderFactory);

        _tracer = ComponentTracer.Get(this);
        TaskType = taskType;
        // Goes through the setter. If Idle is not the enum's default value, this traces and calls
        // the virtual OnTaskStateChanged before derived constructors have run.
        State = ScanTaskState.Idle;

        var feature = productFeaturesProvider.GetFeatureById(featureId);
        _tileVisibilityProvider = tileVisibilityProviderFactory.Create(feature, tileType);
        // The handler ignores the event arguments and reads IsAvailable again from the provider.
        _tileVisibilityProvider.VisibilityChanged += OnTaskAvailabilityChanged;
    }

    public bool IsAvailable => _tileVisibilityProvider.IsVisible();

    public TotalScanTaskType TaskType { get; }

    public ScanTaskState State
    {
        get => _taskState;
        protected set
        {
            // Repeated assignments are dropped, so, for example, calling Stop on an idle task
            // produces no trace and no event.
            if (_taskState == value)
            {
                return;
            }

            _tracer.TraceInformation($"Total scan task {TaskType} state changed from {_taskState} to {value}");
            _taskState = value;
            // The subclass hook runs before the public event, so subclasses react before outside
            // listeners see the new state.
            OnTaskStateChanged();
            TaskStateChanged(TaskType, _taskState);
        }
    }

    public virtual void Start()
    {
        State = ScanTaskState.InProgress;
    }

    public virtual void Stop()
    {
        State = ScanTaskState.Idle;
    }

    public virtual void ResetState()
    {
        State = ScanTaskState.Idle;
    }

    /// <summary>
    /// Calls Stop only when the task reports CanStop; otherwise it does nothing.
    /// </summary>
    protected void StopTaskIfCan(IScanTask task)
    {
        Guard.ArgumentIsNotNull(task);
        if (task.CanStop)
        {
            _tracer.TraceInformation($"Stop {task.GetType().Name}");
            task.Stop();
        }
    }

    protected virtual void OnTaskStateChanged()
    {
    }

    private void OnTaskAvailabilityChanged(object _, EventArgs __)
    {
        TaskAvailabilityChanged(TaskType, IsAvailable);
    }
}
