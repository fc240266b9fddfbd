// Stand-in for Prism's region manager: written from this project's callers; the real library is not served here.
using System;

namespace Prism.Regions
{
    /// <summary>
    /// Holds the named regions of a window (or a part of one) and navigates them by name.
    /// </summary>
    public interface IRegionManager
    {
        IRegionCollection Regions { get; }

        /// <summary>
        /// A new, empty manager for a part of the UI with regions of its own (scoped regions).
        /// </summary>
        IRegionManager CreateRegionManager();

        void RequestNavigate(string regionName, Uri source, Action<NavigationResult> navigationCallback);
    }

    public partial class RegionManager : IRegionManager
    {
        public RegionManager()
            : this(null)
        {
        }

        /// <summary>
        /// The mappings adapt the elements that XAML marks as regions of this manager.
        /// </summary>
        public RegionManager(RegionAdapterMappings regionAdapterMappings)
        {
            RegionAdapterMappings = regionAdapterMappings;
            Regions = new RegionCollection(this);
        }

        public IRegionCollection Regions { get; private set; }

        internal RegionAdapterMappings RegionAdapterMappings { get; private set; }

        /// <summary>
        /// The new manager adapts its regions with the same mappings.
        /// </summary>
        public IRegionManager CreateRegionManager() => new RegionManager(RegionAdapterMappings);

        /// <summary>
        /// A region that does not exist yet is reported to the callback as an error.
        /// </summary>
        public void RequestNavigate(string regionName, Uri source, Action<NavigationResult> navigationCallback)
        {
            if (navigationCallback == null)
                throw new ArgumentNullException(nameof(navigationCallback));

            if (!Regions.ContainsRegionWithName(regionName))
            {
                navigationCallback(new NavigationResult(new NavigationContext(null, source),
                    new InvalidOperationException($"The region manager has no region named '{regionName}'.")));
                return;
            }

            Regions[regionName].RequestNavigate(source, navigationCallback);
        }
    }
}
