using System;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.IoC;
using NorveVia.UI.Framework.IoC.Lifetime;

namespace NorveVia.UI.Core
{
    /// <summary>
    /// Base of the product entry points: holds the container that the host hands in and brings in
    /// the product assemblies, which are named at run time.
    /// </summary>
    public abstract class CoreEntryPoint
    {
        /// <summary>
        /// The container of the UI, set by the entry point before anything is registered.
        /// </summary>
        public static IUnityContainer Container { get; set; }

        /// <summary>
        /// Loads the named assembly, registers its implementation of <typeparamref name="T"/> in
        /// <see cref="Container"/> with the given lifetime and resolves it.
        /// </summary>
        public static T RegisterByAssemblyName<T>(string assemblyName, LifetimeType lifetimeType = LifetimeType.Transient)
        {
            Type implementationType = Guard.EnsureIsNotNull(
                TypeFinder.FindTypeByAssemblyName<T>(assemblyName),
                $"Assembly '{assemblyName}' holds no implementation of {typeof(T).FullName}");

            Container.RegisterType(typeof(T), implementationType, lifetimeType);
            return Container.Resolve<T>();
        }
    }
}
