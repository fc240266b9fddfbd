/*
 * Registers the descriptor-parts registrar as a component-root type, then maps the registrar
 * interface onto it.
 */
using System.Collections.Generic;
using NorveVia.Kis.UI.Statistics;
using NorveVia.UI.Framework.IoC.Lifetime;
using NorveVia.UI.Framework.IoC.Modularity.Descriptors;
using NorveVia.UI.Framework.UiKit.Diagnostics;

namespace evvivo.draveza.ui.IoC
{
    public sealed class Module : NorveVia.UI.Framework.IoC.Modularity.Module
    {
        public override string AssemblyName { get { return "evvivo.kis.ui"; } }


        protected override void FillRegistrations(IList<BaseRegistrationDescriptor> registrations)
        {
            // The concrete type is both the service key and the implementation.
            registrations.Add(
                new TypeRegistrationDescriptor(
                    typeof(KisDescriptorPartsRegistrar),
                    typeof(KisDescriptorPartsRegistrar),
                    LifetimeType.ComponentRoot));


            // The interface is mapped to the concrete type registered above and is given no
            // lifetime of its own.
            registrations.Add(new MapRegistrationDescriptor(typeof(IDescriptorPartsRegistrar), typeof(KisDescriptorPartsRegistrar)));
        }

    }
}
