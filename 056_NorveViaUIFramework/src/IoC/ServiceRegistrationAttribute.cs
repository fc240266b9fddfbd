using System;
using NorveVia.UI.Framework.IoC.Modularity.Attributes;

namespace NorveVia.UI.Framework.IoC
{
    /// <summary>
    /// Registers the marked class for <see cref="ServiceType"/> (an interface it implements or the
    /// class itself) with the given lifetime.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = false, Inherited = false)]
    public sealed class ServiceRegistrationAttribute : BaseRegistrationAttribute
    {
        public ServiceRegistrationAttribute(Type serviceType, LifetimeManagerFactoryType lifetimeManagerFactoryType)
        {
            ServiceType = serviceType;
            LifetimeManagerFactoryType = lifetimeManagerFactoryType;
        }

        public Type ServiceType { get; }

        public LifetimeManagerFactoryType LifetimeManagerFactoryType { get; }
    }

    /// <summary>
    /// The lifetimes a <see cref="ServiceRegistrationAttribute"/> names.
    /// </summary>
    public enum LifetimeManagerFactoryType
    {
        Transient,
        Singleton,
    }
}
