// Stand-in for Prism's region behaviors that follow the region's host element: written from this project's callers; the real library is not served here.
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;
using System.Windows;

namespace Prism.Regions.Behaviors
{
    /// <summary>
    /// A region behavior that needs the element hosting the region.
    /// </summary>
    public interface IHostAwareRegionBehavior : IRegionBehavior
    {
        DependencyObject HostControl { get; set; }
    }

    /// <summary>
    /// Registers the region with the region manager found on its host element or above it.
    /// </summary>
    public class RegionManagerRegistrationBehavior : RegionBehavior, IHostAwareRegionBehavior
    {
        public const string BehaviorKey = "RegionManagerRegistration";

        public DependencyObject HostControl { get; set; }

        protected override void OnAttach()
        {
            if (HostControl == null || Region.RegionManager != null)
                return;

            for (var current = HostControl; current != null; current = LogicalTreeHelper.GetParent(current))
            {
                var regionManager = RegionManager.GetRegionManager(current);
                if (regionManager != null)
                {
                    if (!regionManager.Regions.ContainsRegionWithName(Region.Name))
                        regionManager.Regions.Add(Region);
                    return;
                }
            }
        }
    }

    /// <summary>
    /// Writes a context set on the region back to its host element's RegionContext.
    /// </summary>
    public class SyncRegionContextWithHostBehavior : RegionBehavior, IHostAwareRegionBehavior
    {
        public const string BehaviorKey = "SyncRegionContextWithHost";

        public DependencyObject HostControl { get; set; }

        protected override void OnAttach()
        {
            if (HostControl == null)
                return;

            Region.PropertyChanged += OnRegionPropertyChanged;
        }

        private void OnRegionPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == nameof(IRegion.Context) && !Equals(RegionManager.GetRegionContext(HostControl), Region.Context))
                RegionManager.SetRegionContext(HostControl, Region.Context);
        }
    }

    /// <summary>
    /// Gives every view of the region that is an element the region's context as its own
    /// RegionContext, and keeps it so.
    /// </summary>
    public class BindRegionContextToDependencyObjectBehavior : RegionBehavior
    {
        public const string BehaviorKey = "ContextToDependencyObject";

        protected override void OnAttach()
        {
            Region.Views.CollectionChanged += OnViewsChanged;
            Region.PropertyChanged += OnRegionPropertyChanged;
            SetContext(Region.Views);
        }

        private void OnViewsChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (e.NewItems != null)
                SetContext(e.NewItems.Cast<object>());
        }

        private void OnRegionPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == nameof(IRegion.Context))
                SetContext(Region.Views);
        }

        private void SetContext(System.Collections.Generic.IEnumerable<object> views)
        {
            foreach (var view in views.OfType<DependencyObject>().ToList())
                RegionManager.SetRegionContext(view, Region.Context);
        }
    }

    /// <summary>
    /// Kept for the default behavior set: in this application a region never leaves its region
    /// manager, so there are no views to clear.
    /// </summary>
    public class ClearChildViewsRegionBehavior : RegionBehavior
    {
        public const string BehaviorKey = "ClearChildViews";

        protected override void OnAttach()
        {
        }
    }
}
