using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.IoC.Modularity.Attributes;
using NorveVia.UI.Framework.IoC.Modularity.Descriptors;

namespace NorveVia.UI.Framework.IoC
{
    /// <summary>
    /// Registers the classes that declare their own registration with <see cref="RegisterTypeAttribute"/>.
    /// </summary>
    public static class TypeDiscoveryExtensions
    {
        /// <summary>
        /// Each class of the assembly marked with <see cref="RegisterTypeAttribute"/> is registered
        /// under its own type with the attribute's lifetime, and each interface the attribute names
        /// is mapped onto it, so one singleton serves them all. Types are applied before maps, as
        /// <see cref="Modularity.ModuleLoader"/> applies a module's registrations.
        /// </summary>
        public static IUnityContainer DiscoveryTypesInAssembly(this IUnityContainer container, Assembly assembly)
        {
            Guard.ArgumentIsNotNull(container);
            Guard.ArgumentIsNotNull(assembly);

            var registrations = new List<BaseRegistrationDescriptor>();
            foreach (Type type in GetLoadableTypes(assembly))
            {
                if (type.GetCustomAttribute<RegisterTypeAttribute>(inherit: false) is not { } attribute)
                    continue;

                registrations.Add(new TypeRegistrationDescriptor(type, type, attribute.LifetimeType));
                foreach (Type interfaceType in attribute.InterfaceTypes)
                    registrations.Add(new MapRegistrationDescriptor(interfaceType, type));
            }

            foreach (BaseRegistrationDescriptor registration in registrations.OrderBy(r => r.ApplyOrder))
                registration.ApplyTo(container);

            return container;
        }

        /// <summary>
        /// The types of an assembly some of whose types cannot load on this runtime are the ones
        /// that did load.
        /// </summary>
        private static IEnumerable<Type> GetLoadableTypes(Assembly assembly)
        {
            try
            {
                return assembly.GetTypes();
            }
            catch (ReflectionTypeLoadException exception)
            {
                return exception.Types.Where(type => type != null);
            }
        }
    }
}
