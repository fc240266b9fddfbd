/*
 * IoC module for the evvivo.ui.platform.toasts assembly; it supplies only its assembly name and
 * adds nothing to the registrations list.
 */
using System.Collections.Generic;

using NorveVia.UI.Framework.IoC.Modularity;
using NorveVia.UI.Framework.IoC.Modularity.Descriptors;
using NorveVia.UI.Platform.Toasts;

namespace evvivo.ui.platform.toasts.IoC
{
    public sealed class Module : NorveVia.UI.Framework.IoC.Modularity.Module
    {
        #region override

        public override string AssemblyName => "evvivo.ui.platform.toasts";

        protected override void FillRegistrations(IList<BaseRegistrationDescriptor> registrations)
        {
        }

        #endregion
    }
}
