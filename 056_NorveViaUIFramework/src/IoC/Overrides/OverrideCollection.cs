using System;
using System.Collections;
using System.Collections.Generic;

namespace NorveVia.UI.Framework.IoC.Overrides
{
    /// <summary>
    /// Several overrides passed as one. The first that gives a value wins.
    /// </summary>
    public abstract class OverrideCollection<TOverride, TKey> : ResolverOverride, IEnumerable<TOverride>
        where TOverride : ResolverOverride
    {
        private readonly List<TOverride> _overrides = new List<TOverride>();

        public void Add(TKey key, object value)
        {
            _overrides.Add(MakeOverride(key, value));
        }

        protected abstract TOverride MakeOverride(TKey key, object value);

        public override bool TryGetOverride(Type ownerType, Type dependencyType, string name, out object value)
        {
            if (AppliesTo(ownerType))
            {
                foreach (var resolverOverride in _overrides)
                {
                    if (resolverOverride.TryGetOverride(ownerType, dependencyType, name, out value))
                    {
                        return true;
                    }
                }
            }

            value = null;
            return false;
        }

        public IEnumerator<TOverride> GetEnumerator() => _overrides.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    /// <summary>
    /// Overrides by parameter name: <c>new ParameterOverrides { { "timeout", timeout } }</c>.
    /// </summary>
    public class ParameterOverrides : OverrideCollection<ParameterOverride, string>
    {
        protected override ParameterOverride MakeOverride(string key, object value) => new ParameterOverride(key, value);
    }

    /// <summary>
    /// Overrides by parameter type: <c>new DependencyOverrides { { typeof(IFoo), foo } }</c>.
    /// </summary>
    public class DependencyOverrides : OverrideCollection<DependencyOverride, Type>
    {
        protected override DependencyOverride MakeOverride(Type key, object value) => new DependencyOverride(key, value);
    }
}
