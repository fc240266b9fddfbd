/*
 * Removes views from a Prism region when they leave its active set during a journal back step, or
 * when a caller passes forceRemove, unless the view asks to be kept alive. The handler attached to
 * ActiveViews forwards to the public static overload with forceRemove false. GetInactiveViews
 * picks the candidates, which are then matched against the region's current Views and checked with
 * ViewLifeTimeInfoProvider.ShouldKeepAlive.
 */
using System.Collections.Specialized;
using System.Linq;

using NorveVia.UI.Core;
using NorveVia.UI.Core.Navigation;
using NorveVia.UI.Framework.Extensions.Enumerables;
using NorveVia.UI.Framework.Log;

using Prism.Regions;
using IdentityEqualityComparer = NorveVia.UI.IdentityEqualityComparer;
using RegionNavigationJournal = NorveVia.UI.Common.Navigation.RegionNavigationJournal;
using ViewLifeTimeInfoProvider = NorveVia.UI.Common.Navigation.ViewLifeTimeInfoProvider;

namespace NorveVia.Pure.RestoreTool.Common.Navigation
{
	public class DiscardingRegionMemberLifetimeBehavior : RegionBehavior
	{
		private static readonly IdentityEqualityComparer _equalityComparer = new IdentityEqualityComparer();

		protected override void OnAttach()
		{
			Region.ActiveViews.CollectionChanged += OnActiveViewsChanged;
		}

		public static void OnActiveViewsChanged(IRegion region, NotifyCollectionChangedEventArgs e, bool forceRemove = false)
		{
			if (e.Action != NotifyCollectionChangedAction.Remove) return;

			var inactiveViews = GetInactiveViews(region, e, forceRemove);
			// Intersect keeps only candidates still present in region.Views, so views already
			// taken out of the region are skipped. The Where clause is lazy, so its keep-alive
			// trace is written only as the foreach enumerates.
			var viewsToRemove = inactiveViews.Intersect(region.Views, _equalityComparer)
			                                 .Where(v =>
			                                        {
				                                        bool result = !ViewLifeTimeInfoProvider.ShouldKeepAlive(v);

				                                        if (!result)
				                                        {
					                                        NavigationTrace.Tracer.TraceInformation($"View from Region: view {v.GetType().FullName} should be kept alive");
				                                        }
				                                        return result;
			                                        });

			foreach (var viewItem in viewsToRemove)
			{
				NavigationTrace.Tracer.TraceInformation($"Remove View from Region: {viewItem.GetType().FullName}");

				region.Remove(viewItem);
			}
		}

		private void OnActiveViewsChanged(object sender, NotifyCollectionChangedEventArgs e)
		{
			OnActiveViewsChanged(Region, e);
		}

		private static object[] GetInactiveViews(IRegion region, NotifyCollectionChangedEventArgs e, bool forceRemove)
		{
			var journal = (RegionNavigationJournal)region.NavigationService.Journal;

			// Outside a back navigation and without forceRemove, an empty array is returned, so
			// forward navigation never removes the deactivated view here.
			if (journal.IsGoingBack || forceRemove)
			{
				return e.OldItems.OfType<object>().ToArray();
			}

			return new object[] { };
		}
	}
}
