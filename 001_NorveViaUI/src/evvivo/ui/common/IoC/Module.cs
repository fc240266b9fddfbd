/*
 * IoC module for the "evvivo.ui.common" assembly that contributes no registrations and leaves the
 * list unchanged.
 */
using System.Collections.Generic;
using NorveVia.UI.Framework.IoC.Modularity.Descriptors;

namespace evvivo.ui.common.IoC
{
    public sealed class Module : NorveVia.UI.Framework.IoC.Modularity.Module
    {
        public override string AssemblyName => "evvivo.ui.common";

        protected override void FillRegistrations(IList<BaseRegistrationDescriptor> registrations)
        {
        }
    }
}
