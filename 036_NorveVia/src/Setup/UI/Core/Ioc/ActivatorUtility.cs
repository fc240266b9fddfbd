/*
 * Builds an instance of a type by invoking its first public constructor, with each argument taken
 * from a matching resolver override or else from the container. Resolve runs the steps in order:
 * GetConstructor picks the constructor, ResolveParameters fills the argument array, and the
 * constructor is then invoked with that array.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.IoC;
using NorveVia.UI.Framework.IoC.Overrides;

namespace NorveVia.Setup.UI.Core.Ioc {
    public static class ActivatorUtility {
        public static object Resolve(Type type, IUnityContainer container, params ResolverOverride[] overrides) {
            Guard.ArgumentIsNotNull(value: type, name: "type");
            Guard.ArgumentIsNotNull(value: container, name: "container");

            // Only the first entry the provider yields is used, so when a type has several public
            // constructors the choice follows the provider's order, not the parameter count.
            var typeConstructor = GetConstructor(type: type, container: container);
            var resolvedParams = ResolveParameters(container: container, ownerType: type, parameters: typeConstructor.Parameters, overrides: overrides);
            return typeConstructor.Constructor.Invoke(parameters: resolvedParams);
        }

        private static TypeConstructorInfo GetConstructor(Type type, IUnityContainer container) {
            // A container that implements ITypeConstructorProvider supplies the constructor list
            // itself; any other container falls back to reflecting over the type again on every
            // call.
            ITypeConstructorProvider provider = container as ITypeConstructorProvider ?? DefaultTypeConstructorProvider;
            var ctor = provider.GetConstructors(type: type).FirstOrDefault();
            if (ctor.Constructor == null)
                throw new InvalidOperationException(message: $"Type '{type}' not have public constructors");

            return ctor;
        }

        private static object[] ResolveParameters(IUnityContainer container, Type ownerType, ParameterInfo[] parameters, ResolverOverride[] overrides) {
            var resolvedParams = new object[parameters.Length];
            for (var i = 0; i < parameters.Length; i++) {
                object valueFromOverride;
                // A matching override wins over the container, and a null overrides array skips
                // the lookup. The same overrides are also passed on to container.Resolve.
                if (overrides != null && TryResolveFromOverrides(ownerType: ownerType, dependencyType: parameters[i].ParameterType, overrides: overrides, value: out valueFromOverride)) {
                    resolvedParams[i] = valueFromOverride;
                }
                else {
                    resolvedParams[i] = container.Resolve(type: parameters[i].ParameterType, overrides: overrides);
                }
            }

            return resolvedParams;
        }

        private static bool TryResolveFromOverrides(Type ownerType, Type dependencyType, ResolverOverride[] overrides, out object value) {
            foreach (var resolverOverride in overrides) {
                // Overrides are tried in array order and the first match returns, so an earlier
                // override shadows later ones for the same owner and dependency type; the lookup
                // always passes an empty name.
                if (resolverOverride.TryGetOverride(ownerType: ownerType, dependencyType: dependencyType, name: string.Empty, value: out value))
                    return true;
            }

            value = null;
            return false;
        }

        private static readonly ITypeConstructorProvider DefaultTypeConstructorProvider = new NoCacheTypeConstructorProvider();

        private class NoCacheTypeConstructorProvider : ITypeConstructorProvider {
            public IEnumerable<TypeConstructorInfo> GetConstructors(Type type) {
                return type.GetConstructors(bindingAttr: BindingFlags.Public | BindingFlags.Instance)
                           .Select(selector: ctor => new TypeConstructorInfo(constructorInfo: ctor));
            }
        }
    }
}
