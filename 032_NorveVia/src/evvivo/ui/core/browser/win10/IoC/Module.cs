/*
 * Defines a sealed IoC module that reports a fixed assembly name and adds no registrations.
 */
using NorveVia.UI.Framework.IoC;
using NorveVia.UI.Framework.IoC.Modularity;
using NorveVia.UI.Framework.IoC.Modularity.Descriptors;
using System.Collections.Generic;

using evvivo.ui.core.browser.win10;

namespace evvivo.ui.core.browser.win10.IoC
{
    public sealed class Module : NorveVia.UI.Framework.IoC.Modularity.Module
    {
        public override string AssemblyName => "evvivo.ui.core.browser.win10";

        /// <summary>
        /// The list passed in is left unchanged, so this module contributes no descriptors.
        /// </summary>
        protected override void FillRegistrations(IList<BaseRegistrationDescriptor> registrations)
        {
        }
    }
}
