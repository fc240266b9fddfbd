using System;
using System.Collections.Generic;
using CommonServiceLocator;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.IoC;
using NorveVia.UI.Framework.IoC.Overrides;

namespace NorveVia.UI.Common.Prism;

/// <summary>
/// An enhanced version for <see cref="ServiceLocatorImplBase"/>
/// for supporting the RapidUnityContainer
/// </summary>
public sealed class RapidUnityContainerServiceLocator : IServiceLocator
{
    /// <summary>
    /// Each GetAllInstances overload resolves once, so its sequence always holds exactly one
    /// instance, whatever else is registered.
    /// </summary>
    private readonly IUnityContainer _rapidUnityContainer;

    /// <summary>
    /// Initializes the <see cref="RapidUnityContainerServiceLocator"/>
    /// </summary>
    public RapidUnityContainerServiceLocator(IUnityContainer rapidUnityContainer)
    {
        // Rejecting null here lets every member call the container without checks.
        _rapidUnityContainer = Guard.EnsureArgumentIsNotNull(rapidUnityContainer);
    }

    /// <summary>
    /// Gets all instances of the service.
    /// </summary>
    /// <typeparam name="TService">Type of the service.</typeparam>
    /// <returns>
    /// A sequence of instances of the requested <paramref name="TService" />.
    /// </returns>
    public IEnumerable<TService> GetAllInstances<TService>()
        => new[] { _rapidUnityContainer.Resolve<TService>() };

    /// <summary>
    /// Gets all instances of the given service type.
    /// </summary>
    /// <returns>
    /// A sequence of instances of the requested <paramref name="serviceType" />.
    /// </returns>
    /// <param name="serviceType">Type of object requested.</param>
    public IEnumerable<object> GetAllInstances(Type serviceType)
        => new[] { _rapidUnityContainer.Resolve(serviceType) };

    /// <summary>
    /// Gets the instance of the given service type.
    /// </summary>
    /// <param name="key">Key of the instance requested.</param>
    /// <returns>The requested service instance.</returns>
    /// <typeparam name="TService">Type of object requested.</typeparam>
    public TService GetInstance<TService>(string key)
        => _rapidUnityContainer.Resolve<TService>(key);

    /// <summary>
    /// Gets the instance of the given service.
    /// </summary>
    /// <returns>The requested service instance.</returns>
    /// <typeparam name="TService">Type of object requested.</typeparam>
    public TService GetInstance<TService>() => _rapidUnityContainer.Resolve<TService>();

    /// <summary>
    /// Gets the instance of the given service type.
    /// </summary>
    /// <returns>The requested service instance.</returns>
    /// <param name="serviceType">Type of object requested.</param>
    /// <param name="key">Key of the instance requested.</param>
    public object GetInstance(Type serviceType, string key) => _rapidUnityContainer.Resolve(serviceType, key);

    /// <summary>
    /// Gets the instance of the given service type.
    /// </summary>
    /// <returns>The requested service instance.</returns>
    /// <param name="serviceType">Type of object requested.</param>
    public object GetInstance(Type serviceType) => _rapidUnityContainer.Resolve(serviceType);

    /// <summary>
    /// Gets a service object of the specified type.
    /// </summary>
    /// <returns>
    /// A service object of type <paramref name="serviceType" />.
    /// </returns>
    /// <param name="serviceType">An object that specifies the type of service object to get. </param>
    public object GetService(Type serviceType) => _rapidUnityContainer.Resolve(serviceType);
}
