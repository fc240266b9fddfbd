using System;
using NorveVia.UI.Framework.IoC.Overrides;

namespace NorveVia.UI.Framework.IoC.Injection
{
    /// <summary>
    /// Builds the instances of a registration with a delegate instead of a constructor. The
    /// registration's lifetime still decides how long the result is kept.
    /// </summary>
    public class InjectionFactory : InjectionMember
    {
        private readonly Func<IUnityContainer, ResolverOverride[], object> _factory;

        public InjectionFactory(Func<IUnityContainer, object> factory)
        {
            if (factory == null)
            {
                throw new ArgumentNullException(nameof(factory));
            }

            _factory = (container, overrides) => factory(container);
        }

        /// <summary>
        /// The factory also gets the overrides passed to the resolve call.
        /// </summary>
        public InjectionFactory(Func<IUnityContainer, ResolverOverride[], object> factory)
        {
            _factory = factory ?? throw new ArgumentNullException(nameof(factory));
        }

        internal object Create(IUnityContainer container, ResolverOverride[] overrides) => _factory(container, overrides);
    }
}
