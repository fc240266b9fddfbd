namespace NorveVia.UI.Core.IoC
{
    using System;
    using NorveVia.UI.Framework.IoC;
    using NorveVia.UI.Framework.IoC.Injection;
    using NorveVia.UI.Framework.IoC.Lifetime;

    /// <summary>
    /// Registers a service together with an <see cref="OptionalService{TService}"/> for it, as the
    /// registration stages do for services that depend on a feature or safe mode. The registration
    /// runs at once; the condition is asked each time the optional service is asked whether it is
    /// available, so it may resolve services registered later.
    /// </summary>
    public static class OptionalServiceContainerExtensions
    {
        public static IUnityContainer RegisterOptionalService<T>(this IUnityContainer container, LifetimeType lifetimeType, Func<bool> condition)
            where T : class
            => container.RegisterOptionalService<T>(lifetimeType, c => c.RegisterType<T>(lifetimeType), condition);

        public static IUnityContainer RegisterOptionalService<T>(this IUnityContainer container, Action<IUnityContainer> register, Func<bool> condition)
            where T : class
            => container.RegisterOptionalService<T>(LifetimeType.Transient, register, condition);

        public static IUnityContainer RegisterOptionalService<T>(this IUnityContainer container, LifetimeType lifetimeType, Action<IUnityContainer> register, Func<bool> condition)
            where T : class
        {
            register(container);
            return container.RegisterType<OptionalService<T>>(lifetimeType, new InjectionFactory(
                c => new OptionalService<T>(condition, () => c.Resolve<T>())));
        }
    }
}
