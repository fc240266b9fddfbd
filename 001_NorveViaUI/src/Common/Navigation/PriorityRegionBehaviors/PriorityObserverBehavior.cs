/*
 * Holds the single ActiveViews subscription of a region and passes each change to the registered
 * observers. Observers run in ascending priority key, and observers that share a key run in
 * registration order.
 */
using System.Collections.Generic;
using System.Collections.Specialized;
using Prism.Regions;

namespace NorveVia.UI.Common.Navigation.PriorityRegionBehaviors;

public sealed class PriorityObserverBehavior: RegionBehavior
{
    public const string BehaviorKey = "PriorityObserverBehavior";

    /// <summary>
    /// SortedList keeps the keys in ascending order, so a lower BehaviorApplyOrder value runs
    /// earlier.
    /// </summary>
    private readonly SortedList<int, List<IPriorityObserverBehavior>> _observers = new();

    public void Register(IPriorityObserverBehavior observer, int prio)
    {
        if (_observers.TryGetValue(prio, out var observerList))
        {
            observerList.Add(observer);
        }
        else
        {
            _observers.Add(prio, new List<IPriorityObserverBehavior> { observer });
        }
    }

    protected override void OnAttach()
    {
        Region.ActiveViews.CollectionChanged += OnRegionActiveViewsChanged;
    }

    private void OnRegionActiveViewsChanged(object? sender, NotifyCollectionChangedEventArgs e)
    {
        foreach (var prio in _observers.Keys)
        {
            // There is no catch here, so an exception from one observer stops dispatch to every
            // later observer.
            _observers[prio].ForEach(observer => observer.OnRegionActiveViewsChanged(sender, e));
        }
    }
}
