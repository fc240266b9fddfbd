using System;

namespace NorveVia.UI.Framework.IoC
{
    /// <summary>
    /// Gives code that is not built by the container access to it. The application hands its
    /// container over with <see cref="SetContainer"/>; until then every lookup throws.
    /// </summary>
    public static class ServiceLocator
    {
        private static volatile IUnityContainer _container;

        /// <summary>
        /// The same lookups as an object, e.g. for a <c>Lazy&lt;T&gt;</c> factory.
        /// </summary>
        public static ServiceLocatorInstance Instance { get; } = new ServiceLocatorInstance();

        public static void SetContainer(IUnityContainer container)
        {
            _container = container ?? throw new ArgumentNullException(nameof(container));
        }

        public static object GetService(Type serviceType)
        {
            var container = _container ?? throw new InvalidOperationException($"{nameof(ServiceLocator)} has no container: call {nameof(SetContainer)} first.");
            return container.Resolve(serviceType, null);
        }

        public static T GetService<T>() => (T)GetService(typeof(T));

        /// <summary>
        /// The registration of <typeparamref name="T"/> under <paramref name="name"/>, e.g. a view
        /// registered for navigation under its type name.
        /// </summary>
        public static T GetService<T>(string name)
        {
            var container = _container ?? throw new InvalidOperationException($"{nameof(ServiceLocator)} has no container: call {nameof(SetContainer)} first.");
            return (T)container.Resolve(typeof(T), name);
        }
    }

    /// <summary>
    /// Object form of <see cref="ServiceLocator"/>.
    /// </summary>
    public sealed class ServiceLocatorInstance
    {
        internal ServiceLocatorInstance()
        {
        }

        public object GetService(Type serviceType) => ServiceLocator.GetService(serviceType);

        public T GetService<T>() => ServiceLocator.GetService<T>();
    }
}
