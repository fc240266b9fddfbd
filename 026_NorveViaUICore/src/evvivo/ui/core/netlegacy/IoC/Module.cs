/*
 * IoC module that registers nothing: FillRegistrations leaves the list unchanged, and AssemblyName
 * reports the assembly name as a fixed string.
 */
using System.Collections.Generic;
using NorveVia.UI.Framework.IoC.Modularity;
using NorveVia.UI.Framework.IoC.Modularity.Descriptors;


namespace evvivo.ui.core.netlegacy.IoC
{
    public sealed class Module : NorveVia.UI.Framework.IoC.Modularity.Module
    {
        public override string AssemblyName
        {
            get { return "evvivo.ui.core.netlegacy"; }
        }

        protected override void FillRegistrations(IList<BaseRegistrationDescriptor> registrations)
        {
        }
    }
}
