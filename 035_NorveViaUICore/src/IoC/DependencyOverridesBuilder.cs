/*
 * Collects resolver overrides for a container and then resolves a type with them. The With
 * overloads fill two dictionaries, one keyed by the dependency's type argument and one by
 * constructor parameter name, so a later call with the same key replaces the earlier override.
 * Build passes every collected override to the container, and the implicit conversion builds the
 * base type directly.
 */
namespace NorveVia.UI.Core.IoC
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    using NorveVia.UI.Framework.Guards;
    using NorveVia.UI.Framework.IoC;
    using NorveVia.UI.Framework.IoC.Overrides;

    /// <summary>
    /// Сборщик зависимостей.
    /// </summary>
    public class DependencyOverridesBuilder<TBaseType>
    {
        private readonly IUnityContainer _container;

        private readonly Dictionary<string, ResolverOverride> _parametersOverrides =
            new Dictionary<string, ResolverOverride>();

        private readonly Dictionary<Type, ResolverOverride> _dependencyOverrides =
            new Dictionary<Type, ResolverOverride>();

        public DependencyOverridesBuilder(IUnityContainer container)
        {
            // A null container is rejected here, not later at Build time.
            _container = Guard.EnsureArgumentIsNotNull(container, nameof(container));
        }

        public DependencyOverridesBuilder<TBaseType> With<TDependency>(TDependency dependency)
        {
            this.SetDependency(dependency);
            return this;
        }

        public DependencyOverridesBuilder<TBaseType> With(string parameterName, object parameterValue)
        {
            SetParameter(parameterName, parameterValue);
            return this;
        }

        public virtual T Build<T>()
            where T : TBaseType
        {
            // Type overrides come first, then parameter overrides; all are copied into a fresh
            // array on each call.
            return _container
                .Resolve<T>(
                    _dependencyOverrides.Values.Concat(_parametersOverrides.Values).ToArray());
        }

        public static implicit operator TBaseType(DependencyOverridesBuilder<TBaseType> builder)
            => builder.Build<TBaseType>();

        /// <summary>
        /// The key is the compile-time type argument, not the runtime type: passing a concrete
        /// object typed as IFoo overrides IFoo only. The provider is wrapped in a lambda and is not
        /// called here.
        /// </summary>
        protected void SetDependency<TDependency>(Func<TDependency> dependencyProvider)
        {
            _dependencyOverrides[typeof(TDependency)] =
                new DependencyOverride<TDependency>(() => dependencyProvider());
        }

        protected void SetDependency<TDependency>(TDependency dependency)
        {
            this.SetDependency(() => dependency);
        }

        protected void SetParameter(string parameterName, object parameterValue)
        {
            Guard.ArgumentIsNotNull(parameterName, nameof(parameterName));
            _parametersOverrides[parameterName] = new ParameterOverride(parameterName, parameterValue);
        }
    }
}
