// Stand-in for Prism's region adapters (ContentControl, ItemsControl, Selector): written from this project's callers; the real library is not served here.
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using Prism.Regions.Behaviors;

namespace Prism.Regions
{
    /// <summary>
    /// Turns a UI element into a region that shows its views.
    /// </summary>
    public interface IRegionAdapter
    {
        IRegion Initialize(object regionTarget, string regionName);
    }

    /// <summary>
    /// Which adapter serves which control type; a control without its own mapping takes the
    /// mapping of its nearest base type.
    /// </summary>
    public class RegionAdapterMappings
    {
        private readonly Dictionary<Type, IRegionAdapter> _mappings = new Dictionary<Type, IRegionAdapter>();

        public void RegisterMapping(Type controlType, IRegionAdapter adapter)
        {
            if (controlType == null)
                throw new ArgumentNullException(nameof(controlType));
            if (adapter == null)
                throw new ArgumentNullException(nameof(adapter));
            if (_mappings.ContainsKey(controlType))
                throw new InvalidOperationException($"An adapter is already registered for {controlType}.");

            _mappings.Add(controlType, adapter);
        }

        public IRegionAdapter GetMapping(Type controlType)
        {
            for (var type = controlType; type != null; type = type.BaseType)
            {
                if (_mappings.TryGetValue(type, out var adapter))
                    return adapter;
            }

            throw new KeyNotFoundException($"No region adapter is registered for {controlType}.");
        }
    }

    /// <summary>
    /// Creates the region, binds it to the control and attaches the default behaviors.
    /// </summary>
    public abstract class RegionAdapterBase<T> : IRegionAdapter where T : class
    {
        protected RegionAdapterBase(IRegionBehaviorFactory regionBehaviorFactory)
        {
            RegionBehaviorFactory = regionBehaviorFactory;
        }

        protected IRegionBehaviorFactory RegionBehaviorFactory { get; private set; }

        public IRegion Initialize(object regionTarget, string regionName)
        {
            if (!(regionTarget is T target))
                throw new ArgumentException($"A {typeof(T).Name} is needed, not {regionTarget?.GetType()}.", nameof(regionTarget));

            var region = CreateRegion();
            region.Name = regionName;
            Adapt(region, target);
            AttachBehaviors(region, target);
            return region;
        }

        protected virtual void AttachBehaviors(IRegion region, T regionTarget)
        {
            if (RegionBehaviorFactory != null)
            {
                foreach (var behaviorKey in RegionBehaviorFactory)
                {
                    if (region.Behaviors.ContainsKey(behaviorKey))
                        continue;

                    var behavior = RegionBehaviorFactory.CreateFromKey(behaviorKey);
                    if (behavior is IHostAwareRegionBehavior hostAware && hostAware.HostControl == null)
                        hostAware.HostControl = regionTarget as DependencyObject;
                    region.Behaviors.Add(behaviorKey, behavior);
                }
            }

            if (regionTarget is DependencyObject host && !region.Behaviors.ContainsKey(RegionManagerRegistrationBehavior.BehaviorKey))
                region.Behaviors.Add(RegionManagerRegistrationBehavior.BehaviorKey, new RegionManagerRegistrationBehavior { HostControl = host });
        }

        protected abstract void Adapt(IRegion region, T regionTarget);

        protected abstract IRegion CreateRegion();
    }

    /// <summary>
    /// A ContentControl shows the one active view of its region.
    /// </summary>
    public class ContentControlRegionAdapter : RegionAdapterBase<ContentControl>
    {
        public ContentControlRegionAdapter(IRegionBehaviorFactory regionBehaviorFactory)
            : base(regionBehaviorFactory)
        {
        }

        protected override void Adapt(IRegion region, ContentControl regionTarget)
        {
            if (regionTarget.Content != null || BindingOperationsHasContentBinding(regionTarget))
                throw new InvalidOperationException("A ContentControl that already has content cannot be a region.");

            region.ActiveViews.CollectionChanged += (sender, e) => regionTarget.Content = region.ActiveViews.FirstOrDefault();

            // A view added to a region with nothing shown is shown at once.
            region.Views.CollectionChanged += (sender, e) =>
            {
                if (e.Action == NotifyCollectionChangedAction.Add && !region.ActiveViews.Any())
                    region.Activate(e.NewItems[0]);
            };
        }

        protected override IRegion CreateRegion() => new SingleActiveRegion();

        private static bool BindingOperationsHasContentBinding(ContentControl control) =>
            System.Windows.Data.BindingOperations.GetBinding(control, ContentControl.ContentProperty) != null;
    }

    /// <summary>
    /// An ItemsControl lists every view of its region.
    /// </summary>
    public class ItemsControlRegionAdapter : RegionAdapterBase<ItemsControl>
    {
        public ItemsControlRegionAdapter(IRegionBehaviorFactory regionBehaviorFactory)
            : base(regionBehaviorFactory)
        {
        }

        protected override void Adapt(IRegion region, ItemsControl regionTarget)
        {
            if (regionTarget.Items.Count > 0 || regionTarget.ItemsSource != null)
                throw new InvalidOperationException("An ItemsControl that already has items cannot be a region.");

            regionTarget.ItemsSource = region.Views;
        }

        protected override IRegion CreateRegion() => new AllActiveRegion();
    }

    /// <summary>
    /// A Selector lists the region's views and shows the active one as selected; selecting an item
    /// activates it.
    /// </summary>
    public class SelectorRegionAdapter : RegionAdapterBase<Selector>
    {
        public SelectorRegionAdapter(IRegionBehaviorFactory regionBehaviorFactory)
            : base(regionBehaviorFactory)
        {
        }

        protected override void Adapt(IRegion region, Selector regionTarget)
        {
            if (regionTarget.Items.Count > 0 || regionTarget.ItemsSource != null)
                throw new InvalidOperationException("A Selector that already has items cannot be a region.");

            regionTarget.ItemsSource = region.Views;

            var updating = false;
            region.ActiveViews.CollectionChanged += (sender, e) =>
            {
                if (updating)
                    return;
                updating = true;
                try
                {
                    regionTarget.SelectedItem = region.ActiveViews.FirstOrDefault();
                }
                finally
                {
                    updating = false;
                }
            };

            regionTarget.SelectionChanged += (sender, e) =>
            {
                if (updating || !ReferenceEquals(e.OriginalSource, regionTarget))
                    return;
                updating = true;
                try
                {
                    foreach (var removed in e.RemovedItems.Cast<object>().Where(region.Views.Contains))
                        region.Deactivate(removed);
                    foreach (var added in e.AddedItems.Cast<object>().Where(region.Views.Contains))
                        region.Activate(added);
                }
                finally
                {
                    updating = false;
                }
            };
        }

        protected override IRegion CreateRegion() => new SingleActiveRegion();
    }
}
