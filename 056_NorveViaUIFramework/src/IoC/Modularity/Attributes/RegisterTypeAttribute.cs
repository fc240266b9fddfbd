using System;
using NorveVia.UI.Framework.IoC.Lifetime;

namespace NorveVia.UI.Framework.IoC.Modularity.Attributes
{
    /// <summary>
    /// Interface, type and object type registrations.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = false, Inherited = false)]
    public sealed class RegisterTypeAttribute : BaseRegistrationAttribute
    {
        /// <summary>
        /// Singleton lifetime, the default of type registrations.
        /// </summary>
        public RegisterTypeAttribute(params Type[] interfaceTypes)
            : this(LifetimeType.Singleton, interfaceTypes)
        {
        }

        /// <summary>
        /// The params array may be empty. No interface types are checked or copied here.
        /// </summary>
        public RegisterTypeAttribute(LifetimeType lifetimeType, params Type[] interfaceTypes)
        {
            LifetimeType = lifetimeType;
            InterfaceTypes = interfaceTypes;
        }

        /// <summary>
        /// Interface types.
        /// </summary>
        public Type[] InterfaceTypes { get; }

        /// <summary>
        /// Container lifetype type.
        /// </summary>
        public LifetimeType LifetimeType { get; }
    }
}
