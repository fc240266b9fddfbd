// Stand-in for Prism's delayed region creation: written from this project's callers; the real library is not served here.
using System.Windows;

namespace Prism.Regions.Behaviors
{
    /// <summary>
    /// Creates the region of an element marked with a region name as soon as a region manager is
    /// found above it: at once, when the element loads, or when RegionManager.UpdateRegions runs.
    /// </summary>
    public class DelayedRegionCreationBehavior
    {
        public DependencyObject TargetElement { get; set; }

        public void Attach()
        {
            if (RegionManager.TryCreateRegion(TargetElement))
                return;

            if (TargetElement is FrameworkElement element)
                element.Loaded += OnTargetElementLoaded;
        }

        private void OnTargetElementLoaded(object sender, RoutedEventArgs e)
        {
            var element = (FrameworkElement)sender;
            if (RegionManager.TryCreateRegion(element))
                element.Loaded -= OnTargetElementLoaded;
        }
    }
}
