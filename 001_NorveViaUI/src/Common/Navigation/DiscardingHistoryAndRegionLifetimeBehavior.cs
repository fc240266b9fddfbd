/*
 * Reacts to a view leaving a Prism region's active set by deciding whether it stays in navigation
 * history and in the region. For a single removed view that the region still holds, it clears the
 * journal's current entry when the view is not to be kept in history. When the view is also not to
 * be kept alive, it additionally removes the view from the region and clears its DataContext.
 */
using System.Collections.Specialized;
using System.Linq;
using System.Windows;
using NorveVia.UI.Core;
using NorveVia.UI.Core.Navigation;
using NorveVia.UI.Framework.Extensions.Enumerables;
using Prism.Regions;

namespace NorveVia.UI.Common.Navigation
{
  public sealed class DiscardingHistoryAndRegionLifetimeBehavior : RegionBehavior
  {
    public const string BehaviorKey = nameof(DiscardingHistoryAndRegionLifetimeBehavior);

    protected override void OnAttach()
    {
      Region.ActiveViews.CollectionChanged += OnActiveViewsChanged;
    }

    private void OnActiveViewsChanged(object? sender, NotifyCollectionChangedEventArgs e)
    {
      if (e.Action != NotifyCollectionChangedAction.Remove)
        return;
      
      var inactiveViews = e.OldItems!;
      if (inactiveViews.Count == 0)
        return;
      
      // When several views are removed in one notification, only a warning is traced and none of
      // them is processed.
      if (inactiveViews.Count > 1)
      {
        NavigationTrace.Tracer.TraceWarning(
          $"More then one inactiveViews in {nameof(DiscardingHistoryAndRegionLifetimeBehavior)}. Count = {inactiveViews.Count}. Views: {string.Join("; ", inactiveViews.Cast<object>().Select(v => v?.GetType()))}");
        
        return;
      }

      var view = inactiveViews[0]!;

      // Активная View может быть убрана из региона из-за активации другой View
      // И далее в обработчике изменения настроек произойдет остановка цикла UI евентов из-за того, что
      // хотят убрать из региона неактивную View.
      var isViewInRegion = Region.Views.Contains(v => v == view);
      if (!isViewInRegion)
        return;

      if (!ViewLifeTimeInfoProvider.ShouldKeepInHistory(view))
      {
        NavigationTrace.Tracer.TraceInformation($"Remove View from History because of {nameof(ViewLifeTimeInfoProvider.ShouldKeepInHistory)} = false. View: {view.GetType()}");
        
        // The direct cast needs the region's journal to be a RegionNavigationJournal; any other
        // journal type throws InvalidCastException here.
        var journal = (RegionNavigationJournal)Region.NavigationService.Journal;
        journal.CurrentEntry = null;

        // ShouldKeepAlive is consulted only for views already dropped from history, so a view kept
        // in history is never removed by this behavior.
        if (!ViewLifeTimeInfoProvider.ShouldKeepAlive(view))
        {
          NavigationTrace.Tracer.TraceInformation($"Remove View from Region because of {nameof(ViewLifeTimeInfoProvider.ShouldKeepAlive)} = false. View: {view.GetType()}");
          
          Region.Remove(view);
          view.As<FrameworkElement>().Do(static fe => fe.DataContext = null);
        }
      }
    }
  }
}
