/*
 * IoC module for the evvivo.setup.ui.core assembly. It reports that assembly name and leaves the
 * registration list passed to FillRegistrations unchanged.
 */
using System.Collections.Generic;
using NorveVia.UI.Framework.IoC.Modularity;
using NorveVia.UI.Framework.IoC.Modularity.Descriptors;

namespace evvivo.setup.ui.core.IoC
{
    public sealed class Module : NorveVia.UI.Framework.IoC.Modularity.Module
    {
        protected override void FillRegistrations(IList<BaseRegistrationDescriptor> registrations)
        {
        }

        public override string AssemblyName { get { return "evvivo.setup.ui.core"; } }
    }
}
