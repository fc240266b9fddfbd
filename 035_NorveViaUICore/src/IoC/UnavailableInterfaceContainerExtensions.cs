namespace NorveVia.UI.Core.IoC
{
    using NorveVia.UI.Framework.Guards;
    using NorveVia.UI.Framework.IoC;
    using NorveVia.UI.Framework.IoC.Injection;
    using NorveVia.UI.Framework.IoC.Lifetime;

    /// <summary>
    /// Registers an interface that the product does not provide: its <see cref="OptionalService{TService}"/>
    /// is never available, so the consumers that take the optional service skip it, and nothing
    /// implements the interface itself.
    /// </summary>
    public static class UnavailableInterfaceContainerExtensions
    {
        public static IUnityContainer RegisterUnavailableInterface<T>(this IUnityContainer container)
            where T : class
        {
            Guard.ArgumentIsNotNull(container);

            return container.RegisterType<OptionalService<T>>(LifetimeType.Singleton, new InjectionFactory(
                c => new OptionalService<T>(
                    () => false,
                    () => throw new NotSupportedException($"{typeof(T)} is not available in this product"))));
        }
    }
}
