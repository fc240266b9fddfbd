/*
 * Registers an implementation type for an interface with a lifetime, which defaults to singleton.
 * On apply it overrides an existing registration of the interface, or it adds a new unnamed
 * registration with no injection members. Its ApplyOrder stays 0, so Module.GetRegistrations puts
 * it before maps and views.
 */
using System;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.IoC.Injection;
using NorveVia.UI.Framework.IoC.Lifetime;

namespace NorveVia.UI.Framework.IoC.Modularity.Descriptors
{
    /// <summary>
    /// Interface, type and object type registration descriptor.
    /// </summary>
    public sealed class TypeRegistrationDescriptor : BaseRegistrationDescriptor
    {
        private readonly Type _interfaceType;
        private readonly Type _implementationType;
        private readonly LifetimeType _lifetimeType;

        /// <summary>
        /// The key holds only the interface type, so a MapRegistrationDescriptor for the same
        /// interface shares it and ModuleLoader treats the two as competing registrations.
        /// </summary>
        public TypeRegistrationDescriptor(Type interfaceType, Type implementationType, LifetimeType lifetimeType = LifetimeType.Singleton) 
            : base(new RegistrationKey(interfaceType))
        {
            _interfaceType = interfaceType;
            _implementationType = implementationType;
            _lifetimeType = lifetimeType;
        }

        public override void ApplyTo(IUnityContainer container)
        {
            Guard.ArgumentIsNotNull(container);

            // Choosing between OverrideType and RegisterType lets a higher-priority module replace
            // a type that an earlier module already registered.
            bool alreadyRegistered = container.IsTypeRegistered(_interfaceType);

            if (alreadyRegistered)
            {
                container.OverrideType(_interfaceType, _implementationType, _lifetimeType);
            }
            else
            {
                container.RegisterType(_interfaceType, _implementationType, _lifetimeType,
                    Array.Empty<InjectionMember>());
            }
        }
    }
}
