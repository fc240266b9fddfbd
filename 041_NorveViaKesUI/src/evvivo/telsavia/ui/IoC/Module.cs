/*
 * IoC module bound to assembly name "evvivo.kes.ui" that registers nothing, since
 * FillRegistrations leaves the list unchanged.
 */
using System.Collections.Generic;
using NorveVia.UI.Framework.IoC.Modularity;
using NorveVia.UI.Framework.IoC.Modularity.Descriptors;

namespace evvivo.telsavia.ui.IoC
{
    public sealed class Module : NorveVia.UI.Framework.IoC.Modularity.Module
    {
        public override string AssemblyName => "evvivo.kes.ui";
        
        protected override void FillRegistrations(IList<BaseRegistrationDescriptor> registrations)
        {
        }
    }
}
