// Stand-in for Prism's region manager attached properties (regions declared in XAML): written from this project's callers; the real library is not served here.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Media;

namespace Prism.Regions
{
    /// <summary>
    /// An element marked with RegionName becomes a region once a region manager is found on it or
    /// on an element above it: when it loads, or when <see cref="UpdateRegions"/> runs.
    /// </summary>
    public partial class RegionManager
    {
        public static readonly DependencyProperty RegionNameProperty = DependencyProperty.RegisterAttached(
            "RegionName", typeof(string), typeof(RegionManager), new PropertyMetadata(null, OnRegionNameChanged));

        public static readonly DependencyProperty RegionManagerProperty = DependencyProperty.RegisterAttached(
            "RegionManager", typeof(IRegionManager), typeof(RegionManager), new PropertyMetadata(null));

        public static readonly DependencyProperty RegionContextProperty = DependencyProperty.RegisterAttached(
            "RegionContext", typeof(object), typeof(RegionManager), new PropertyMetadata(null, OnRegionContextChanged));

        private static readonly DependencyProperty HostedRegionProperty = DependencyProperty.RegisterAttached(
            "HostedRegion", typeof(IRegion), typeof(RegionManager), new PropertyMetadata(null));

        /// <summary>
        /// Elements marked with a region name whose region is not created yet.
        /// </summary>
        private static readonly List<WeakReference<DependencyObject>> PendingRegionHosts = new List<WeakReference<DependencyObject>>();

        public static void SetRegionName(DependencyObject regionTarget, string regionName)
        {
            if (regionTarget == null)
                throw new ArgumentNullException(nameof(regionTarget));
            regionTarget.SetValue(RegionNameProperty, regionName);
        }

        public static string GetRegionName(DependencyObject regionTarget)
        {
            if (regionTarget == null)
                throw new ArgumentNullException(nameof(regionTarget));
            return (string)regionTarget.GetValue(RegionNameProperty);
        }

        public static void SetRegionManager(DependencyObject target, IRegionManager value)
        {
            if (target == null)
                throw new ArgumentNullException(nameof(target));
            target.SetValue(RegionManagerProperty, value);
        }

        public static IRegionManager GetRegionManager(DependencyObject target)
        {
            if (target == null)
                throw new ArgumentNullException(nameof(target));
            return (IRegionManager)target.GetValue(RegionManagerProperty);
        }

        public static void SetRegionContext(DependencyObject target, object value)
        {
            if (target == null)
                throw new ArgumentNullException(nameof(target));
            target.SetValue(RegionContextProperty, value);
        }

        public static object GetRegionContext(DependencyObject target)
        {
            if (target == null)
                throw new ArgumentNullException(nameof(target));
            return target.GetValue(RegionContextProperty);
        }

        /// <summary>
        /// Creates the regions of every marked element that now has a region manager above it.
        /// </summary>
        public static void UpdateRegions()
        {
            foreach (var host in TakePendingHosts())
            {
                TryCreateRegion(host);
            }
        }

        private static void OnRegionNameChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (e.NewValue == null)
                return;

            new Behaviors.DelayedRegionCreationBehavior { TargetElement = d }.Attach();
        }

        private static void OnRegionContextChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (d.GetValue(HostedRegionProperty) is IRegion region)
                region.Context = e.NewValue;
        }

        /// <summary>
        /// Adapts the element into a region and registers it with the nearest region manager;
        /// false (and kept for later) when no manager is found yet.
        /// </summary>
        internal static bool TryCreateRegion(DependencyObject host)
        {
            if (host.GetValue(HostedRegionProperty) != null)
                return true;

            var regionName = GetRegionName(host);
            if (regionName == null)
                return true;

            var regionManager = FindRegionManager(host);
            if (regionManager == null)
            {
                KeepPending(host);
                return false;
            }

            var mappings = (regionManager as RegionManager)?.RegionAdapterMappings
                ?? throw new InvalidOperationException($"Region '{regionName}' cannot be created: its region manager has no adapter mappings.");
            var region = mappings.GetMapping(host.GetType()).Initialize(host, regionName);
            region.Context = GetRegionContext(host);
            host.SetValue(HostedRegionProperty, region);
            regionManager.Regions.Add(region);
            return true;
        }

        private static IRegionManager FindRegionManager(DependencyObject element)
        {
            for (var current = element; current != null; current = GetParent(current))
            {
                var regionManager = GetRegionManager(current);
                if (regionManager != null)
                    return regionManager;
            }

            return null;
        }

        private static DependencyObject GetParent(DependencyObject element)
        {
            var parent = LogicalTreeHelper.GetParent(element);
            if (parent == null && (element is Visual || element is System.Windows.Media.Media3D.Visual3D))
                parent = VisualTreeHelper.GetParent(element);
            return parent;
        }

        private static void KeepPending(DependencyObject host)
        {
            lock (PendingRegionHosts)
            {
                if (!PendingRegionHosts.Any(r => r.TryGetTarget(out var existing) && ReferenceEquals(existing, host)))
                    PendingRegionHosts.Add(new WeakReference<DependencyObject>(host));
            }
        }

        private static List<DependencyObject> TakePendingHosts()
        {
            lock (PendingRegionHosts)
            {
                var hosts = new List<DependencyObject>();
                foreach (var reference in PendingRegionHosts)
                {
                    if (reference.TryGetTarget(out var host))
                        hosts.Add(host);
                }

                PendingRegionHosts.Clear();
                return hosts;
            }
        }
    }
}
