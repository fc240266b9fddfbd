using System.Collections.Specialized;
using System.Linq;
using System.Windows;

using NorveVia.UI.Core;
using NorveVia.UI.Core.Navigation;
using NorveVia.UI.Framework.Extensions.Enumerables;
using NorveVia.UI.Framework.Log;

using Prism.Regions;

using RegionNavigationJournal = NorveVia.UI.Common.Navigation.RegionNavigationJournal;
using ViewLifeTimeInfoProvider = NorveVia.UI.Common.Navigation.ViewLifeTimeInfoProvider;

namespace NorveVia.Pure.RestoreTool.Common.Navigation
{
	/// <summary>
	/// Discarding views from Journal and Region when views are
	/// deactivated if they do not want to live longer.
	/// </summary>
	/// <remarks>
	/// According to Prism specification this behavior except removing from Journal should be handled by RegionMemberLifetimeBehavior.
	/// But that behavior handle all views without any exclusions.
	/// </remarks>
	public sealed class DiscardingHistoryAndRegionLifetimeBehavior : RegionBehavior
	{
		public const string BehaviorKey = "DiscardingHistoryAndRegionLifetimeBehavior";

		#region RegionBehavior

		protected override void OnAttach()
		{
			Region.ActiveViews.CollectionChanged += OnActiveViewsChanged;
		}

		private void OnActiveViewsChanged(object sender, NotifyCollectionChangedEventArgs e)
		{
			var inactiveViews = e.OldItems;

			// if view is active then Count == 0
			if (e.Action != NotifyCollectionChangedAction.Remove || inactiveViews.Count == 0)
			{
				return;
			}

			if (inactiveViews.Count > 1)
			{
				NavigationTrace.Tracer.TraceWarning($"More then one inactiveViews in DiscardingHistoryAndRegionLifetimeBehavior. " +
				                                    $"Count = {inactiveViews.Count}. Views: {string.Join("; ", inactiveViews.Cast<object>().Select(v => v.GetType()))}");
				// With several views removed at once the behavior does nothing, because it cannot
				// tell which view was on top.
				return;
			}

			object view = inactiveViews[0];

			// Is the view really a top view in the region? Views can be deactivated before the view is added to journal
			if (!Region.Views.Contains(v => v == view))
			{
				return;
			}

			// I don't use idempotence optimization for completely removed views, because the lifetime flags might change before the view is removed from the region.
			// After that we could not ask views about their lifetime requirements.
			// Views have to remove themselves when lives become outdated.
			if (!ViewLifeTimeInfoProvider.ShouldKeepInHistory(view))
			{
				NavigationTrace.Tracer.TraceInformation($"Remove View from History because of ShouldKeepInHistory = false. View: {view.GetType()}");

				((RegionNavigationJournal)Region.NavigationService.Journal).CurrentEntry = null;

				if (!ViewLifeTimeInfoProvider.ShouldKeepAlive(view))
				{
					NavigationTrace.Tracer.TraceInformation($"Remove View from Region because of ShouldKeepAlive = false. View: {view.GetType()}");

					Region.Remove(view);
					// The DataContext is cleared after removal, which lets go of the view model
					// the discarded view was bound to.
					view.As<FrameworkElement>().Do(fe => fe.DataContext = null);
				}
			}
		}

		#endregion
	}
}
