/*
 * Maps an interface to an implementation type without a lifetime. It replaces an existing
 * registration of the interface or adds a new mapping. Its ApplyOrder of 1 makes
 * Module.GetRegistrations place it after a module's type registrations and before its views.
 */
using System;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.UI.Framework.IoC.Modularity.Descriptors
{
    /// <summary>
    /// Map type (interface <-> implementation type) registration descriptor.
    /// </summary>
    public sealed class MapRegistrationDescriptor : BaseRegistrationDescriptor
    {
        private readonly Type _interfaceType;
        private readonly Type _targetType;

        public MapRegistrationDescriptor(Type interfaceType, Type targetType)
            : base(new RegistrationKey(interfaceType))
        {
            _interfaceType = interfaceType;
            _targetType = targetType;
        }

        public override int ApplyOrder => 1;

        public override void ApplyTo(IUnityContainer container)
        {
            Guard.ArgumentIsNotNull(container);

            // The IsTypeRegistered check lets a later module replace an earlier module's mapping
            // instead of adding a second one.
            bool alreadyRegistered = container.IsTypeRegistered(_interfaceType);

            if (alreadyRegistered)
            {
                container.OverrideType(_interfaceType, _targetType);
            }
            else
            {
                container.MapInterface(_interfaceType, _targetType);
            }
        }
    }
}
