// Stand-in for Prism's region collection: written from this project's callers; the real library is not served here.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;

namespace Prism.Regions
{
    /// <summary>
    /// The regions of one region manager, by name.
    /// </summary>
    public interface IRegionCollection : IEnumerable<IRegion>, INotifyCollectionChanged
    {
        /// <summary>
        /// Throws KeyNotFoundException for a name that has no region.
        /// </summary>
        IRegion this[string regionName] { get; }

        bool ContainsRegionWithName(string regionName);

        void Add(IRegion region);
    }

    internal sealed class RegionCollection : IRegionCollection
    {
        private readonly IRegionManager _regionManager;
        private readonly List<IRegion> _regions = new List<IRegion>();

        public RegionCollection(IRegionManager regionManager)
        {
            _regionManager = regionManager;
        }

        public event NotifyCollectionChangedEventHandler CollectionChanged;

        public IRegion this[string regionName]
        {
            get
            {
                return Find(regionName) ?? throw new KeyNotFoundException($"The region manager has no region named '{regionName}'.");
            }
        }

        public bool ContainsRegionWithName(string regionName) => Find(regionName) != null;

        /// <summary>
        /// A region is named before it is added, and names are unique in one manager.
        /// </summary>
        public void Add(IRegion region)
        {
            if (region == null)
                throw new ArgumentNullException(nameof(region));
            if (string.IsNullOrEmpty(region.Name))
                throw new InvalidOperationException("A region needs a name to be added to a region manager.");
            if (ContainsRegionWithName(region.Name))
                throw new ArgumentException($"The region manager already has a region named '{region.Name}'.", nameof(region));

            _regions.Add(region);
            region.RegionManager = _regionManager;
            CollectionChanged?.Invoke(this, new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Add, region, _regions.Count - 1));
        }

        public IEnumerator<IRegion> GetEnumerator() => _regions.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();

        private IRegion Find(string regionName) => _regions.FirstOrDefault(r => r.Name == regionName);
    }
}
