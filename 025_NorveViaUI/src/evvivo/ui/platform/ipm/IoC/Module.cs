/*
 * Declares the IoC module for the "evvivo.ui.platform.ipm" assembly, whose registration step adds
 * nothing to the list it receives.
 */
using System.Collections.Generic;
using NorveVia.UI.Framework.IoC.Modularity.Descriptors;

namespace evvivo.ui.platform.ipm.IoC
{
    public sealed class Module : NorveVia.UI.Framework.IoC.Modularity.Module
    {
        public override string AssemblyName => "evvivo.ui.platform.ipm";

        protected override void FillRegistrations(IList<BaseRegistrationDescriptor> registrations)
        {
        }
    }
}
