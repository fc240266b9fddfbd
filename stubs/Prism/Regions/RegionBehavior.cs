// Stand-in for Prism's region behaviors and their factory: written from this project's callers; the real library is not served here.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using CommonServiceLocator;

namespace Prism.Regions
{
    /// <summary>
    /// Logic attached to a region, for example to react to its views.
    /// </summary>
    public interface IRegionBehavior
    {
        IRegion Region { get; set; }

        void Attach();
    }

    public abstract class RegionBehavior : IRegionBehavior
    {
        private IRegion _region;

        /// <summary>
        /// Set before <see cref="Attach"/>; fixed afterwards.
        /// </summary>
        public IRegion Region
        {
            get => _region;
            set
            {
                if (IsAttached)
                    throw new InvalidOperationException("The region of an attached behavior cannot change.");
                _region = value;
            }
        }

        private bool IsAttached { get; set; }

        public void Attach()
        {
            if (_region == null)
                throw new InvalidOperationException("A behavior needs a region before it is attached.");

            IsAttached = true;
            OnAttach();
        }

        protected abstract void OnAttach();
    }

    /// <summary>
    /// The behaviors of one region, by key; adding one attaches it to the region.
    /// </summary>
    public interface IRegionBehaviorCollection
    {
        IRegionBehavior this[string key] { get; }

        bool ContainsKey(string key);

        void Add(string key, IRegionBehavior regionBehavior);
    }

    internal sealed class RegionBehaviorCollection : IRegionBehaviorCollection
    {
        private readonly IRegion _region;
        private readonly List<KeyValuePair<string, IRegionBehavior>> _behaviors = new List<KeyValuePair<string, IRegionBehavior>>();

        public RegionBehaviorCollection(IRegion region)
        {
            _region = region;
        }

        public IRegionBehavior this[string key] =>
            _behaviors.FirstOrDefault(b => b.Key == key).Value ?? throw new KeyNotFoundException($"The region has no behavior '{key}'.");

        public bool ContainsKey(string key) => _behaviors.Any(b => b.Key == key);

        public void Add(string key, IRegionBehavior regionBehavior)
        {
            if (key == null)
                throw new ArgumentNullException(nameof(key));
            if (regionBehavior == null)
                throw new ArgumentNullException(nameof(regionBehavior));
            if (ContainsKey(key))
                throw new ArgumentException($"The region already has a behavior '{key}'.", nameof(key));

            _behaviors.Add(new KeyValuePair<string, IRegionBehavior>(key, regionBehavior));
            regionBehavior.Region = _region;
            regionBehavior.Attach();
        }
    }

    /// <summary>
    /// The behavior types every new region gets, by key, in the order they were added.
    /// </summary>
    public interface IRegionBehaviorFactory : IEnumerable<string>
    {
        /// <summary>
        /// Keeps a behavior already registered under the key.
        /// </summary>
        void AddIfMissing(string behaviorKey, Type behaviorType);

        IRegionBehavior CreateFromKey(string key);
    }

    public class RegionBehaviorFactory : IRegionBehaviorFactory
    {
        private readonly IServiceLocator _serviceLocator;
        private readonly List<KeyValuePair<string, Type>> _registeredBehaviors = new List<KeyValuePair<string, Type>>();

        public RegionBehaviorFactory(IServiceLocator serviceLocator)
        {
            _serviceLocator = serviceLocator ?? throw new ArgumentNullException(nameof(serviceLocator));
        }

        public void AddIfMissing(string behaviorKey, Type behaviorType)
        {
            if (behaviorKey == null)
                throw new ArgumentNullException(nameof(behaviorKey));
            if (behaviorType == null)
                throw new ArgumentNullException(nameof(behaviorType));
            if (!typeof(IRegionBehavior).IsAssignableFrom(behaviorType))
                throw new ArgumentException($"{behaviorType} is not a region behavior.", nameof(behaviorType));

            if (!ContainsKey(behaviorKey))
                _registeredBehaviors.Add(new KeyValuePair<string, Type>(behaviorKey, behaviorType));
        }

        private bool ContainsKey(string behaviorKey) => _registeredBehaviors.Any(b => b.Key == behaviorKey);

        /// <summary>
        /// A new instance on every call, built by the service locator.
        /// </summary>
        public IRegionBehavior CreateFromKey(string key)
        {
            var behaviorType = _registeredBehaviors.FirstOrDefault(b => b.Key == key).Value
                ?? throw new ArgumentException($"No region behavior is registered under '{key}'.", nameof(key));

            return (IRegionBehavior)_serviceLocator.GetInstance(behaviorType);
        }

        public IEnumerator<string> GetEnumerator() => _registeredBehaviors.Select(b => b.Key).GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }
}
