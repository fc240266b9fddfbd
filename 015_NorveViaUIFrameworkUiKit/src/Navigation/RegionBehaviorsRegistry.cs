/*
 * Collects factories for region behaviors. When a region is attached, it builds a new behavior
 * from every factory and attaches it to that region, in the order the factories were added.
 */
using NorveVia.UI.Framework.Extensions.Enumerables;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.IoC.Lifetime;
using NorveVia.UI.Framework.IoC.Modularity.Attributes;
using System;
using System.Collections.Generic;
using System.Linq;

namespace NorveVia.UI.Framework.UiKit.Navigation
{
    [RegisterType(LifetimeType.Singleton, typeof(IRegionBehaviorsRegistry))]
    public sealed class RegionBehaviorsRegistry : IRegionBehaviorsRegistry
    {
        public void AddBehavior(Func<IRegionBehavior> factory)
        {
            Guard.ArgumentIsNotNull(factory);
            _behaviorFactories.Add(factory);
        }

        /// <summary>
        /// Each call runs the factories again, so no behavior instance is shared between two
        /// regions.
        /// </summary>
        public void Attach(Region target) => _behaviorFactories.Select(f => f()).ForEach(b => b.Attach(target));

        #region private types

        private readonly List<Func<IRegionBehavior>> _behaviorFactories = new();

        #endregion
    }
}
