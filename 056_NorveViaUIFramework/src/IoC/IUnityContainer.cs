using System;
using NorveVia.UI.Framework.IoC.Injection;
using NorveVia.UI.Framework.IoC.Lifetime;
using NorveVia.UI.Framework.IoC.Overrides;

namespace NorveVia.UI.Framework.IoC
{
    /// <summary>
    /// The application's IoC container. A registration is keyed by its service type and name (null
    /// and the empty string are the default name). Registering a key again replaces the earlier
    /// registration. The generic and shorter forms are in <see cref="UnityContainerExtensions"/>.
    /// </summary>
    public interface IUnityContainer : IDisposable
    {
        /// <summary>
        /// The container this one was created from, or null.
        /// </summary>
        IUnityContainer Parent { get; }

        /// <summary>
        /// Whether this container or one of its parents holds a registration for the key.
        /// </summary>
        bool IsTypeRegistered(Type type, string name = null);

        /// <summary>
        /// Registers <paramref name="to"/> as the type built for <paramref name="from"/>.
        /// </summary>
        IUnityContainer RegisterType(Type from, Type to, LifetimeType lifeTime, string name, params InjectionMember[] injectionMembers);

        /// <summary>
        /// Registers an existing object; every resolve of the key returns it.
        /// </summary>
        IUnityContainer RegisterInstance(Type type, object instance, string name = null);

        /// <summary>
        /// Sends the resolves of <paramref name="from"/> to <paramref name="to"/>, so that the
        /// registration of <paramref name="to"/> (its lifetime included) decides what is returned.
        /// </summary>
        IUnityContainer MapInterface(Type from, Type to);

        /// <summary>
        /// Replaces the registration of <paramref name="from"/> by a map to <paramref name="to"/>.
        /// </summary>
        IUnityContainer OverrideType(Type from, Type to);

        /// <summary>
        /// Replaces the registration of <paramref name="from"/> by <paramref name="to"/> with a new
        /// lifetime.
        /// </summary>
        IUnityContainer OverrideType(Type from, Type to, LifetimeType lifetimeType);

        /// <summary>
        /// Returns the instance for the key, building it and its dependencies as their registrations
        /// say. A class that is not registered is built as transient; an interface, abstract class
        /// or primitive that is not registered cannot be resolved.
        /// </summary>
        /// <exception cref="ResolutionFailedException">The instance cannot be built.</exception>
        object Resolve(Type type, string name, params ResolverOverride[] overrides);

        /// <summary>
        /// The generic form of <see cref="Resolve(Type, string, ResolverOverride[])"/> for the default
        /// name; a member, so that callers that do not import this namespace (entry points, bootstrap
        /// steps) reach it too.
        /// </summary>
        T Resolve<T>(params ResolverOverride[] overrides) => (T)Resolve(typeof(T), null, overrides);

        /// <summary>
        /// A container that sees this one's registrations and adds its own.
        /// </summary>
        IUnityContainer CreateChildContainer();
    }
}
