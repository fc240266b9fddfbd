/*
 * Finds the view that a WPF element currently belongs to. It looks up the element's region manager
 * and returns the first active view of the default region, or the hosting window when no region
 * manager is found.
 */
namespace NorveVia.Pure.RestoreTool.Navigation
{
    using System.Linq;
    using System.Windows;

    using NorveVia.Pure.RestoreTool.Common.Navigation;
    using NorveVia.UI.Core.Navigation;
    using NorveVia.UI.Framework.Guards;

    using Prism.Regions;

    public class ActiveViewProvider : IActiveViewProvider
    {
        private readonly string _defaultRegionName;

        public ActiveViewProvider(string defaultRegionName)
        {
            Guard.ArgumentIsNotNullOrWhiteSpace(defaultRegionName, nameof(defaultRegionName));
            _defaultRegionName = defaultRegionName;
        }

        public object GetActiveView(DependencyObject dependencyObject)
        {
            IRegionManager regionManager = dependencyObject.FindRegionManager();
            if (regionManager == null)
            {
                return Window.GetWindow(dependencyObject);
            }

            // A region with the configured name is used first; otherwise GuardedSingle is applied
            // to the whole region collection. A region with no active views yields null.
            IRegion defaultRegion = regionManager.Regions.FirstOrDefault(r => r.Name == _defaultRegionName) ??
                                    regionManager.Regions.GuardedSingle();
            return defaultRegion.ActiveViews.FirstOrDefault();
        }
    }
}
