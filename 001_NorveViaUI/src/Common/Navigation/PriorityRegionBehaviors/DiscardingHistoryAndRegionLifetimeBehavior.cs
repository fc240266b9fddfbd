/*
 * Handles a single view leaving a region's active set. If the view's lifetime info says not to
 * keep it in history, the view is cleared from the journal's current entry. If it also should not
 * stay alive, it is removed from the region and its DataContext is cleared. When several views are
 * removed at once, they are only logged and left untouched.
 */
using System.Collections.Specialized;
using System.Linq;
using System.Windows;
using NorveVia.UI.Core;
using NorveVia.UI.Core.Navigation;
using NorveVia.UI.Framework.Eka.Extensions.Optional;
using NorveVia.UI.Framework.Extensions.Enumerables;

namespace NorveVia.UI.Common.Navigation.PriorityRegionBehaviors;

public sealed class DiscardingHistoryAndRegionLifetimeBehavior: BasePrioritedRegionBehavior
{
    public const string BehaviorKey = "DiscardingHistoryAndRegionLifetimeBehavior";
    
    public override void OnRegionActiveViewsChanged(object? sender, NotifyCollectionChangedEventArgs e)
    {
        var nullableInactiveViews = e.OldItems;
        // Only Remove events with at least one old item are handled; Add, Reset and empty removals
        // return at once.
        if (e.Action != NotifyCollectionChangedAction.Remove || nullableInactiveViews == null || nullableInactiveViews.Count == 0)
            return;

        if (nullableInactiveViews.Count > 1)
        {
            NavigationTrace.Tracer.TraceWarning($"More then one inactiveViews in {nameof(DiscardingHistoryAndRegionLifetimeBehavior)}. Count = {nullableInactiveViews.Count}. Views: {string.Join("; ", nullableInactiveViews.Cast<object>().Select(v => v?.GetType()))}");
            return;
        }
        // The view must still belong to the region; a view already removed from Region.Views is
        // left alone.
        var view = nullableInactiveViews[0];
        if (!Region.Views.Contains(v => v == view))
            return;
        
        // ShouldKeepAlive is checked only inside this branch. A view kept in history therefore
        // also stays in the region, even if ShouldKeepAlive would return false for it.
        if (!ViewLifeTimeInfoProvider.ShouldKeepInHistory(view))
        {
            NavigationTrace.Tracer.TraceInformation($"Remove View from History because of ShouldKeepInHistory = false. View: {view.GetType()}");
            ((RegionNavigationJournal)Region.NavigationService.Journal).CurrentEntry = null;
            
            if (!ViewLifeTimeInfoProvider.ShouldKeepAlive(view))
            {
                NavigationTrace.Tracer.TraceInformation($"Remove View from Region because of ShouldKeepAlive = false. View: {view.GetType()}");
                Region.Remove(view);
                // Do runs its action only when the view is a FrameworkElement, so other view kinds
                // are removed without having a DataContext cleared.
                view.As<FrameworkElement>().Do(fe => fe.DataContext = null);
            }
        }
    }

    protected override BehaviorApplyOrder Priority { get; } =
        BehaviorApplyOrder.DiscardingHistoryAndRegionLifetimeBehavior;
}
