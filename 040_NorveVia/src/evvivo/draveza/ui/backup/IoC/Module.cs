/*
 * Declares an IoC module that names the backup UI assembly and adds no registrations.
 */
using NorveVia.UI.Framework.IoC.Modularity.Descriptors;
using System.Collections.Generic;

namespace evvivo.draveza.ui.backup.IoC
{
    public sealed class Module : NorveVia.UI.Framework.IoC.Modularity.Module
    {
        public override string AssemblyName => "evvivo.draveza.ui.backup";

        /// <summary>
        /// Leaves the passed list unchanged, so this override adds no entries.
        /// </summary>
        protected override void FillRegistrations(IList<BaseRegistrationDescriptor> registrations)
        {
        }
    }
}
