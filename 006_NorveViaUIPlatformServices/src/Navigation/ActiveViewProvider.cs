/*
 * Finds the view currently shown for a UI element through Prism regions, preferring the configured
 * default region. When the element has no region manager, the containing window is returned
 * instead.
 */
using System.Linq;
using System.Windows;
using NorveVia.UI.Common.Navigation;
using NorveVia.UI.Core.Navigation;
using NorveVia.UI.Framework.Guards;
using Prism.Regions;

namespace NorveVia.UI.Platform.Services.Navigation
{
    public class ActiveViewProvider : IActiveViewProvider
    {
        private readonly string _defaultRegionName;

        public ActiveViewProvider(string defaultRegionName)
        {
            Guard.ArgumentIsNotNullOrWhiteSpace(defaultRegionName);

            _defaultRegionName = defaultRegionName;
        }

        public object GetActiveView(DependencyObject dependencyObject)
        {
            var regionManager = dependencyObject.FindRegionManager();
            if (regionManager == null)
            {
                // Can't find region manager - trying to find window instead.
                return Window.GetWindow(dependencyObject);
            }

            // Region names are compared with ordinal ==. Without a match, GuardedSingle over all
            // regions is used, and a region with no active view yields null.
            var region = regionManager.Regions.FirstOrDefault(r => r.Name == _defaultRegionName) ?? regionManager.Regions.GuardedSingle();
            return region.ActiveViews.FirstOrDefault();
        }
    }
}
