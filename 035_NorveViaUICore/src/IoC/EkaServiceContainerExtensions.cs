namespace NorveVia.UI.Core.IoC
{
    using NorveVia.UI.Framework.Eka.NativeServices;
    using NorveVia.UI.Framework.IoC;
    using NorveVia.UI.Framework.IoC.Injection;
    using NorveVia.UI.Framework.IoC.Lifetime;

    /// <summary>
    /// Registers the services of the product's native (Eka) object model in the container. A
    /// registered service is taken from the service locator when it is resolved: the remote
    /// locator (<see cref="IRemoteServiceLocator"/>) for the product's services, the local one
    /// (<see cref="IServiceLocator"/>) for the services hosted in this process. Service id 0 is the
    /// default instance of the interface. Without a lifetime the registration is transient, so each
    /// resolve asks the locator again.
    /// </summary>
    public static class EkaServiceContainerExtensions
    {
        public static IUnityContainer RegisterEkaService<T>(this IUnityContainer container)
            where T : class, IUnknownInterface
            => container.RegisterEkaService<T, IRemoteServiceLocator>(LifetimeType.Transient, null, 0u);

        public static IUnityContainer RegisterEkaService<T>(this IUnityContainer container, uint serviceId)
            where T : class, IUnknownInterface
            => container.RegisterEkaService<T, IRemoteServiceLocator>(LifetimeType.Transient, null, serviceId);

        public static IUnityContainer RegisterEkaService<T>(this IUnityContainer container, LifetimeType lifetimeType)
            where T : class, IUnknownInterface
            => container.RegisterEkaService<T, IRemoteServiceLocator>(lifetimeType, null, 0u);

        /// <summary>
        /// Registers the service under <paramref name="name"/>, for callers that resolve several
        /// instances of one interface by name.
        /// </summary>
        public static IUnityContainer RegisterEkaService<T>(this IUnityContainer container, string name, uint serviceId)
            where T : class, IUnknownInterface
            => container.RegisterEkaService<T, IRemoteServiceLocator>(LifetimeType.Transient, name, serviceId);

        /// <summary>
        /// Registers a service of the local (in-process) service locator.
        /// </summary>
        public static IUnityContainer RegisterLocalEkaService<T>(this IUnityContainer container)
            where T : class, IUnknownInterface
            => container.RegisterEkaService<T, IServiceLocator>(LifetimeType.Transient, null, 0u);

        /// <summary>
        /// Registers the service and an <see cref="OptionalService{TService}"/> for it. The optional
        /// service is available while <paramref name="condition"/> (when given) holds and the
        /// locator has the service; both are asked each time, not at registration.
        /// </summary>
        public static IUnityContainer RegisterEkaOptionalService<T>(this IUnityContainer container, Func<bool> condition = null)
            where T : class, IUnknownInterface
            => container.RegisterEkaOptionalService<T>(LifetimeType.Transient, condition);

        public static IUnityContainer RegisterEkaOptionalService<T>(this IUnityContainer container, LifetimeType lifetimeType, Func<bool> condition = null)
            where T : class, IUnknownInterface
        {
            container.RegisterEkaService<T>(lifetimeType);
            return container.RegisterType<OptionalService<T>>(lifetimeType, new InjectionFactory(
                c => new OptionalService<T>(
                    () => (condition == null || condition()) && c.Resolve<IRemoteServiceLocator>().IsAvailable<T>(),
                    () => c.Resolve<T>())));
        }

        private static IUnityContainer RegisterEkaService<T, TLocator>(this IUnityContainer container, LifetimeType lifetimeType, string name, uint serviceId)
            where T : class, IUnknownInterface
            where TLocator : IServiceLocator
        {
            Guard.ArgumentIsNotNull(container);

            return container.RegisterType(typeof(T), typeof(T), lifetimeType, name, new InjectionFactory(
                c => c.Resolve<TLocator>().GetInterface<T>(serviceId)));
        }
    }
}
