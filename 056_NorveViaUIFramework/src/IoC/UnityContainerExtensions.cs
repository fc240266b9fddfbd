using System;
using NorveVia.UI.Framework.IoC.Injection;
using NorveVia.UI.Framework.IoC.Lifetime;
using NorveVia.UI.Framework.IoC.Overrides;

namespace NorveVia.UI.Framework.IoC
{
    /// <summary>
    /// Generic and shorter forms of the <see cref="IUnityContainer"/> members. Registrations without
    /// a lifetime are transient.
    /// </summary>
    public static class UnityContainerExtensions
    {
        public static IUnityContainer RegisterType<T>(this IUnityContainer container, params InjectionMember[] injectionMembers)
            => container.RegisterType(typeof(T), typeof(T), LifetimeType.Transient, null, injectionMembers);

        public static IUnityContainer RegisterType<T>(this IUnityContainer container, LifetimeType lifetimeType, params InjectionMember[] injectionMembers)
            => container.RegisterType(typeof(T), typeof(T), lifetimeType, null, injectionMembers);

        public static IUnityContainer RegisterType<T>(this IUnityContainer container, string name, LifetimeType lifetimeType, params InjectionMember[] injectionMembers)
            => container.RegisterType(typeof(T), typeof(T), lifetimeType, name, injectionMembers);

        /// <summary>
        /// Registers a factory that builds the instances of <typeparamref name="T"/>.
        /// </summary>
        public static IUnityContainer RegisterType<T>(this IUnityContainer container, Func<IUnityContainer, T> factory, LifetimeType lifetimeType = LifetimeType.Transient)
            => container.RegisterType(typeof(T), typeof(T), lifetimeType, null, new InjectionFactory(c => factory(c)));

        public static IUnityContainer RegisterType<TFrom, TTo>(this IUnityContainer container, params InjectionMember[] injectionMembers) where TTo : TFrom
            => container.RegisterType(typeof(TFrom), typeof(TTo), LifetimeType.Transient, null, injectionMembers);

        public static IUnityContainer RegisterType<TFrom, TTo>(this IUnityContainer container, LifetimeType lifetimeType, params InjectionMember[] injectionMembers) where TTo : TFrom
            => container.RegisterType(typeof(TFrom), typeof(TTo), lifetimeType, null, injectionMembers);

        public static IUnityContainer RegisterType<TFrom, TTo>(this IUnityContainer container, string name, LifetimeType lifetimeType, params InjectionMember[] injectionMembers) where TTo : TFrom
            => container.RegisterType(typeof(TFrom), typeof(TTo), lifetimeType, name, injectionMembers);

        public static IUnityContainer RegisterType(this IUnityContainer container, Type from, Type to, LifetimeType lifetimeType, params InjectionMember[] injectionMembers)
            => container.RegisterType(from, to, lifetimeType, null, injectionMembers);

        public static IUnityContainer RegisterType(this IUnityContainer container, Type from, Type to, params InjectionMember[] injectionMembers)
            => container.RegisterType(from, to, LifetimeType.Transient, null, injectionMembers);

        public static IUnityContainer RegisterType(this IUnityContainer container, Type type, params InjectionMember[] injectionMembers)
            => container.RegisterType(type, type, LifetimeType.Transient, null, injectionMembers);

        public static IUnityContainer RegisterType(this IUnityContainer container, Type type, LifetimeType lifetimeType, params InjectionMember[] injectionMembers)
            => container.RegisterType(type, type, lifetimeType, null, injectionMembers);

        public static IUnityContainer RegisterType<T>(this IUnityContainer container, LifetimeType lifetimeType, string name, params InjectionMember[] injectionMembers)
            => container.RegisterType(typeof(T), typeof(T), lifetimeType, name, injectionMembers);

        /// <summary>
        /// Registers a factory that builds the instances of <typeparamref name="T"/>.
        /// </summary>
        public static IUnityContainer RegisterType<T>(this IUnityContainer container, LifetimeType lifetimeType, Func<T> factory)
            => container.RegisterType(typeof(T), typeof(T), lifetimeType, null, new InjectionFactory(c => factory()));

        public static IUnityContainer RegisterInstance<T>(this IUnityContainer container, T instance)
            => container.RegisterInstance(typeof(T), instance);

        /// <summary>
        /// An instance is returned as it is whatever the lifetime, which is accepted for the callers'
        /// sake only.
        /// </summary>
        public static IUnityContainer RegisterInstance<T>(this IUnityContainer container, T instance, LifetimeType lifetimeType)
            => container.RegisterInstance(typeof(T), instance);

        public static IUnityContainer RegisterInstance<T>(this IUnityContainer container, string name, T instance)
            => container.RegisterInstance(typeof(T), instance, name);

        /// <inheritdoc cref="RegisterInstance{T}(IUnityContainer, T, LifetimeType)"/>
        public static IUnityContainer RegisterInstance(this IUnityContainer container, Type type, object instance, string name, LifetimeType lifetimeType)
            => container.RegisterInstance(type, instance, name);

        public static IUnityContainer MapInterface<TFrom, TTo>(this IUnityContainer container) where TTo : TFrom
            => container.MapInterface(typeof(TFrom), typeof(TTo));

        public static IUnityContainer OverrideType<TFrom, TTo>(this IUnityContainer container) where TTo : TFrom
            => container.OverrideType(typeof(TFrom), typeof(TTo));

        public static IUnityContainer OverrideType<TFrom, TTo>(this IUnityContainer container, LifetimeType lifetimeType) where TTo : TFrom
            => container.OverrideType(typeof(TFrom), typeof(TTo), lifetimeType);

        public static bool IsTypeRegistered<T>(this IUnityContainer container, string name = null)
            => container.IsTypeRegistered(typeof(T), name);

        /// <summary>
        /// The form without overrides, which also converts to <c>Func&lt;T&gt;</c> as a method group.
        /// </summary>
        public static T Resolve<T>(this IUnityContainer container)
            => (T)container.Resolve(typeof(T), null);

        public static T Resolve<T>(this IUnityContainer container, params ResolverOverride[] overrides)
            => (T)container.Resolve(typeof(T), null, overrides);

        public static T Resolve<T>(this IUnityContainer container, string name, params ResolverOverride[] overrides)
            => (T)container.Resolve(typeof(T), name, overrides);

        public static object Resolve(this IUnityContainer container, Type type, params ResolverOverride[] overrides)
            => container.Resolve(type, null, overrides);

        /// <summary>
        /// The form without overrides, which converts to <c>Func&lt;Type, object&gt;</c> as a method group.
        /// </summary>
        public static object Resolve(this IUnityContainer container, Type type)
            => container.Resolve(type, null);
    }
}
