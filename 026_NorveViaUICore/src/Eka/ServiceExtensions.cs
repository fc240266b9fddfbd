namespace NorveVia.UI.Core.Eka;

using NorveVia.UI.Framework.Eka.NativeServices;

/// <summary>
/// Extension methods for easier usage of <see cref="IServiceRegistry"/> and <see cref="IServiceLocator"/> interfaces.
/// </summary>
public static class ServiceExtensions
{
    /// <summary>
    /// Registers a service instance in the service registry.
    /// </summary>
    /// <typeparam name="T">Service interface type.</typeparam>
    /// <param name="serviceRegistry">The service registry instance.</param>
    /// <param name="service">The service instance to register.</param>
    public static void RegisterService<T>(this IServiceRegistry serviceRegistry, T service) where T : IUnknownInterface
    {
        // The registration key is typeof(T), the static type argument, not the runtime type of the
        // instance, so a derived instance is found only under the interface it was registered as.
        serviceRegistry.RegisterService(service, typeof(T));
    }

    /// <summary>
    /// Returns a service instance implementing given UI Framework service interface. Throws exception if instance not available.
    /// </summary>
    /// <typeparam name="T">Service interface type.</typeparam>
    /// <param name="serviceLocator">Service locator instance.</param>
    /// <returns>Service instance.</returns>
    public static T GetInterface<T>(this IServiceLocator serviceLocator) where T : IUnknownInterface
    {
        // The cast fails with InvalidCastException if the locator returns an object that does not
        // implement T.
        return (T)serviceLocator.GetInterface(typeof(T));
    }

    /// <summary>
    /// Returns a service instance by its type and service registration key.
    /// Throws exception if instance not available.
    /// </summary>
    /// <typeparam name="T">Service interface type.</typeparam>
    /// <param name="serviceLocator">Service locator instance.</param>
    /// <param name="serviceKey">Service registration key.</param>
    /// <returns>Service instance.</returns>
    public static T GetInterface<T>(this IServiceLocator serviceLocator, uint serviceKey) where T : IUnknownInterface
    {
        // The key picks one of several registrations for the same interface type.
        return (T)serviceLocator.GetInterface(typeof(T), serviceKey);
    }

    /// <summary>
    /// Checks if a service instance for a service interface is available in service registry.
    /// </summary>
    /// <typeparam name="T">Service interface type.</typeparam>
    /// <param name="serviceLocator">The service locator instance.</param>
    /// <returns>True if service instance is available, otherwise false.</returns>
    public static bool IsAvailable<T>(this IServiceLocator serviceLocator) where T : IUnknownInterface
    {
        // Lets callers test for a service without relying on GetInterface throwing when it is
        // absent.
        return serviceLocator.IsAvailable(typeof(T));
    }

    /// <summary>
    /// Checks if a service instance for a service interface is available in service registry.
    /// </summary>
    /// <typeparam name="T">Service interface type.</typeparam>
    /// <param name="serviceLocator">The service locator instance.</param>
    /// <param name="serviceKey">Service registration key.</param>
    /// <returns>True if service instance is available, otherwise false.</returns>
    public static bool IsAvailable<T>(this IServiceLocator serviceLocator, uint serviceKey) where T : IUnknownInterface
    {
        return serviceLocator.IsAvailable(typeof(T), serviceKey);
    }
}
