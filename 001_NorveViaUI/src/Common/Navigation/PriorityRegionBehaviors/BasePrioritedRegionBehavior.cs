/*
 * Base for region behaviors that do not subscribe to ActiveViews themselves. Each one registers
 * with the region's PriorityObserverBehavior, so its handler runs in BehaviorApplyOrder sequence.
 */
using System.Collections.Specialized;
using Prism.Regions;

namespace NorveVia.UI.Common.Navigation.PriorityRegionBehaviors;

public abstract class BasePrioritedRegionBehavior: RegionBehavior, IPriorityObserverBehavior
{
    protected abstract BehaviorApplyOrder Priority { get; }
    
    /// <inheritdoc/>
    protected override void OnAttach()
    {
        // The cast requires a PriorityObserverBehavior to be added under its key before this
        // behavior attaches.
        var priorityObserverBehavior = (PriorityObserverBehavior)Region.Behaviors[PriorityObserverBehavior.BehaviorKey];
        priorityObserverBehavior.Register(this, (int)Priority);
    }

    public abstract void OnRegionActiveViewsChanged(object? sender, NotifyCollectionChangedEventArgs e);
}
