/*
 * Declares the IoC module for the assembly named by AssemblyName.
 */
using System;
using System.Collections.Generic;
using NorveVia.UI.Framework.IoC;
using NorveVia.UI.Framework.IoC.Modularity;
using NorveVia.UI.Framework.IoC.Modularity.Descriptors;

namespace evvivo.kart.ui.visuals.IoC
{
    public sealed class Module : NorveVia.UI.Framework.IoC.Modularity.Module
    {
        public override String AssemblyName
        {
            get { return "evvivo.kart.ui.visuals"; }
        }

        /// <summary>
        /// Leaves the list untouched, so this module adds no registration descriptors of its own.
        /// </summary>
        protected override void FillRegistrations(IList<BaseRegistrationDescriptor> registrations)
        {
        }
    }
}
