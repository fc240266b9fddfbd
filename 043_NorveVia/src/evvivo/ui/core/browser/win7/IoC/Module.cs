/*
 * Declares a sealed module for the framework's modular IoC setup that reports its assembly name
 * and supplies no registrations.
 */
using System.Collections.Generic;
using NorveVia.UI.Framework.IoC.Modularity;
using NorveVia.UI.Framework.IoC.Modularity.Descriptors;
using NorveVia.UI.Framework.IoC;

namespace evvivo.ui.core.browser.win7.IoC
{
    public sealed class Module : NorveVia.UI.Framework.IoC.Modularity.Module
    {
        public override string AssemblyName => "evvivo.ui.core.browser.win7";

        /// <summary>
        /// Leaves the supplied registration list exactly as received.
        /// </summary>
        protected override void FillRegistrations(IList<BaseRegistrationDescriptor> registrations)
        {
        }
    }
}
