// Stand-in for Prism's container abstraction: written from this project's callers; the real library is not served here.
using System;

namespace Prism.Ioc
{
    /// <summary>
    /// Registration side of the container that modules fill.
    /// </summary>
    public interface IContainerRegistry
    {
        bool IsRegistered(Type type);

        bool IsRegistered(Type type, string name);

        IContainerRegistry Register(Type from, Type to);

        IContainerRegistry Register(Type from, Type to, string name);

        IContainerRegistry RegisterInstance(Type type, object instance);

        IContainerRegistry RegisterInstance(Type type, object instance, string name);

        IContainerRegistry RegisterSingleton(Type from, Type to);

        IContainerRegistry RegisterSingleton(Type from, Type to, string name);
    }

    /// <summary>
    /// Resolution side of the container that modules read.
    /// </summary>
    public interface IContainerProvider
    {
        object Resolve(Type type);

        object Resolve(Type type, params (Type type, object instance)[] parameters);

        object Resolve(Type type, string name);

        object Resolve(Type type, string name, params (Type type, object instance)[] parameters);
    }

    /// <summary>
    /// The application's container as Prism sees it.
    /// </summary>
    public interface IContainerExtension : IContainerProvider, IContainerRegistry
    {
        /// <summary>
        /// Called once all registrations are made.
        /// </summary>
        void FinalizeExtension();
    }
}
