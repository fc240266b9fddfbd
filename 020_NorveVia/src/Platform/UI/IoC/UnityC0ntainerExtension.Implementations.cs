namespace NorveVia.Platform.UI.IoC;

using NorveVia.UI.Framework.IoC;
using NorveVia.UI.Framework.IoC.Injection;
using NorveVia.UI.Framework.IoC.Lifetime;
using NorveVia.UI.Framework.IoC.Overrides;
using Prism.Ioc;
using System;

/// <summary>
///     Адаптер IoC-контейнера для Prism.
/// </summary>
public sealed class ContainerExtension : IContainerExtension
{
    /// <summary>
    /// All calls are forwarded to the wrapped container. The constructor does not check it for
    /// null.
    /// </summary>
    private IUnityContainer _container;

    public ContainerExtension(IUnityContainer container)
    {
        _container = container;
    }

    #region IContainerExtension

    /// <summary>
    ///     Is called once Prism finished registering all types. Repeated calls produce no effect.
    /// </summary>
    public void FinalizeExtension()
    {
    }

    #endregion
    #region IContainerRegistry

    /// <summary>
    ///     Determines whether the type <paramref name="type"/> is registered in the container.
    /// </summary>
    public bool IsRegistered(Type type)
    {
        return _container.IsTypeRegistered(type);
    }

    /// <summary>
    ///     Determines whether the type <paramref name="type"/> is registered under name <paramref name="name"/> in the container.
    /// </summary>
    public bool IsRegistered(Type type, string name)
    {
        return _container.IsTypeRegistered(type, name);
    }

    /// <summary>
    ///     Registers the relation between the <paramref name="from"/> and <paramref name="to"/> types.
    /// </summary>
    public IContainerRegistry Register(Type from, Type to)
    {
        // Prism's plain Register maps to a transient lifetime, so each resolve creates a new
        // instance.
        _container.RegisterType(from, to, LifetimeType.Transient, Default.InjectionMemberArray);
        return this;
    }

    /// <summary>
    ///     Registers the relation between the <paramref name="from"/> and <paramref name="to"/> types under name <paramref name="name"/>.
    /// </summary>
    public IContainerRegistry Register(Type from, Type to, string name)
    {
        _container.RegisterType(from, to, LifetimeType.Transient, name, Default.InjectionMemberArray);
        return this;
    }

    /// <summary>
    ///     Registers a service type and an implementation object
    ///     so that the implementation object is served as a singleton.
    /// </summary>
    /// <param name="type">Service type.</param>
    /// <param name="instance">An instance of the implementation object.</param>
    public IContainerRegistry RegisterInstance(Type type, object instance)
    {
        _container.RegisterInstance(type, instance);
        return this;
    }

    /// <summary>
    ///     Registers a service type <paramref name="type"/> and an implementation object <paramref name="instance"/>
    ///     so that the implementation object is served as a singleton under name <paramref name="name"/>.
    /// </summary>
    /// <param name="type">Service type.</param>
    /// <param name="instance">An instance of the implementation object.</param>
    /// <param name="name">A registration name.</param>
    public IContainerRegistry RegisterInstance(Type type, object instance, string name)
    {
        _container.RegisterInstance(type, instance, name);
        return this;
    }

    /// <summary>
    ///     Registers a service type and an implementation type
    ///     so that the service implementation is a singleton.
    /// </summary>
    /// <param name="from">Service type.</param>
    /// <param name="to">A type of the implementation.</param>
    public IContainerRegistry RegisterSingleton(Type from, Type to)
    {
        _container.RegisterType(from, to, LifetimeType.Singleton, Array.Empty<InjectionMember>());
        return this;
    }

    /// <summary>
    ///     Registers a service type and an implementation type under name <paramref name="name"/>
    ///     so that the service implementation is a singleton.
    /// </summary>
    /// <param name="from">Service type.</param>
    /// <param name="to">A type of the implementation.</param>
    /// <param name="name">A registration name.</param>
    public IContainerRegistry RegisterSingleton(Type from, Type to, string name)
    {
        _container.RegisterType(from, to, LifetimeType.Singleton, name, Array.Empty<InjectionMember>());
        return this;
    }

    #endregion
    #region IContainerProvider

    /// <summary>
    ///     Resolves an instance of the default requested type from the container.
    /// </summary>
    /// <param name="type">The type requested of the default registration.</param>
    /// <returns>The retrieved object.</returns>
    public object Resolve(Type type)
    {
        return _container.Resolve(type);
    }

    /// <summary>
    ///     Resolving with parameters is not supported.
    /// </summary>
    public object Resolve(Type type, params (Type type, object instance)[] parameters)
    {
        // Prism calls that pass parameter overrides always throw here, so registrations must not
        // depend on them.
        throw new NotSupportedException();
    }

    /// <summary>
    ///     Resolves an instance of the default requested type from the container.
    /// </summary>
    /// <param name="type">The type requested of the default registration.</param>
    /// <param name="name">The name requested of the registration.</param>
    /// <returns>The retrieved object.</returns>
    public object Resolve(Type type, string name)
    {
        // Named resolution passes a shared empty override array instead of allocating a new one on
        // each call.
        return _container.Resolve(type, name, Default.ResolverOverrideArray);
    }

    /// <summary>
    ///     Resolving with parameters is not supported.
    /// </summary>
    public object Resolve(Type type, string name, params (Type type, object instance)[] parameters)
    {
        throw new NotSupportedException();
    }

    #endregion

    private static class Default
    {
        public static readonly InjectionMember[] InjectionMemberArray = new InjectionMember[0];

        public static readonly ResolverOverride[] ResolverOverrideArray = new ResolverOverride[0];

        public static readonly string String = string.Empty;
    }
}
