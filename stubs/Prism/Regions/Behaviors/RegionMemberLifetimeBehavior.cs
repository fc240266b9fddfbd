// Stand-in for Prism's region member lifetime behavior: written from this project's callers; the real library is not served here.
using System.Collections.Specialized;
using System.Linq;

namespace Prism.Regions.Behaviors
{
    /// <summary>
    /// Removes a deactivated view from its region unless it, or its view model, asks to be kept
    /// alive.
    /// </summary>
    public class RegionMemberLifetimeBehavior : RegionBehavior
    {
        public const string BehaviorKey = "RegionMemberLifetimeBehavior";

        protected override void OnAttach()
        {
            Region.ActiveViews.CollectionChanged += OnActiveViewsChanged;
        }

        private void OnActiveViewsChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (e.Action != NotifyCollectionChangedAction.Remove)
                return;

            foreach (var view in e.OldItems.Cast<object>().ToList())
            {
                var keepAlive = NavigationParticipants.Of(view).OfType<IRegionMemberLifetime>().All(l => l.KeepAlive);
                if (!keepAlive && Region.Views.Contains(view))
                    Region.Remove(view);
            }
        }
    }

    /// <summary>
    /// Kept for the default behavior set: no part registers views with a region by name, so there are
    /// none to add to a new region.
    /// </summary>
    public class AutoPopulateRegionBehavior : RegionBehavior
    {
        public const string BehaviorKey = "AutoPopulate";

        protected override void OnAttach()
        {
        }
    }

    /// <summary>
    /// Kept for the default behavior set: no view of this application carries an active-state
    /// contract for it to update.
    /// </summary>
    public class RegionActiveAwareBehavior : RegionBehavior
    {
        public const string BehaviorKey = "ActiveAware";

        protected override void OnAttach()
        {
        }
    }
}
