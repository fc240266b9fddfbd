using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Controls;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.UiKit.Navigation.AttachedProperties;

namespace NorveVia.UI.Framework.UiKit.Navigation
{
    /// <summary>
    /// The regions of the application by name. A region is created for each host that XAML names
    /// (<see cref="RegionProperties"/>) or that code hands to <see cref="CreateRegion"/>; each new
    /// region gets the registered behaviors. The events of all regions are raised here too.
    /// </summary>
    public sealed class Regions : IEnumerable<Region>
    {
        private readonly IRegionViewFactory _viewFactory;
        private readonly IRegionBehaviorsRegistry _behaviors;
        private readonly List<Region> _regions = new List<Region>();
        private readonly List<(string Name, Action<Region> Action)> _pending = new List<(string, Action<Region>)>();

        public Regions(IRegionViewFactory viewFactory, IRegionBehaviorsRegistry behaviors)
        {
            _viewFactory = Guard.EnsureArgumentIsNotNull(viewFactory);
            _behaviors = Guard.EnsureArgumentIsNotNull(behaviors);
            RegionProperties.HostDeclared += OnHostDeclared;
            foreach (var (name, host) in RegionProperties.DeclaredHosts)
            {
                OnHostDeclared(name, host);
            }
        }

        public event EventHandler<RegionEventArgs> RegionCreated;

        public event EventHandler<NavigateEventArgs> Navigating;

        public event EventHandler<NavigateEventArgs> Navigated;

        public event EventHandler<ViewChangedEventArgs> ActiveViewChanged;

        public Region FindRegion(string name) => _regions.FirstOrDefault(r => r.Name == name);

        public Region GetRegion(string name) => FindRegion(name) ?? throw new InvalidOperationException($"No region '{name}'");

        /// <summary>
        /// Runs action with the region at once when it exists, else when it is created.
        /// </summary>
        public void WhenRegionCreated(string name, Action<Region> action)
        {
            Guard.ArgumentIsNotNull(action);
            var region = FindRegion(name);
            if (region != null)
            {
                action(region);
                return;
            }

            _pending.Add((name, action));
        }

        public Region CreateRegion(string name, ContentControl host)
        {
            Guard.ArgumentIsNotNull(host);
            if (FindRegion(name) is { } existing)
            {
                throw new InvalidOperationException($"The region '{existing.Name}' exists already");
            }

            var region = new Region(name, _viewFactory);
            region.Host.SetHost(host);
            region.Navigating += (s, e) => Navigating?.Invoke(s, e);
            region.Navigated += (s, e) => Navigated?.Invoke(s, e);
            region.ActiveViewChanged += (s, e) => ActiveViewChanged?.Invoke(s, e);
            _regions.Add(region);
            _behaviors.Attach(region);

            RegionCreated?.Invoke(this, new RegionEventArgs(region));
            foreach (var pending in _pending.Where(p => p.Name == name).ToList())
            {
                _pending.Remove(pending);
                pending.Action(region);
            }

            return region;
        }

        public IEnumerator<Region> GetEnumerator() => _regions.ToList().GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();

        private void OnHostDeclared(string name, ContentControl host)
        {
            if (FindRegion(name) == null)
            {
                CreateRegion(name, host);
            }
        }
    }
}
