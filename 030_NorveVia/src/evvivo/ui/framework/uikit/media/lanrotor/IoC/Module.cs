/*
 * Declares a sealed module for the lanrotor assembly that reports its assembly name and
 * contributes no registration descriptors.
 */
using System.Collections.Generic;
using NorveVia.UI.Framework.IoC.Modularity;
using NorveVia.UI.Framework.IoC.Modularity.Descriptors;
using System.Collections.Concurrent;

namespace evvivo.ui.framework.uikit.media.lanrotor.IoC
{
    public sealed class Module : NorveVia.UI.Framework.IoC.Modularity.Module
    {
        public override string AssemblyName => "evvivo.ui.framework.uikit.media.lanrotor";  

        /// <summary>
        /// Leaves the passed list unchanged, so this module adds no descriptors to it.
        /// </summary>
        protected override void FillRegistrations(IList<BaseRegistrationDescriptor> registrations)
        {
            
        }
    }
}
