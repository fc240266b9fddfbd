using NorveVia.UI.Framework.IoC.Modularity;
using NorveVia.UI.Framework.IoC.Modularity.Descriptors;

using System.Collections.Generic;


namespace evvivo.ui.platform.views.IoC
{
    /// <summary>
    ///     Модуль.
    /// </summary>
    public sealed class Module : NorveVia.UI.Framework.IoC.Modularity.Module
    {
        /// <inheritdoc />
        public override string AssemblyName => "evvivo.ui.platform.views";


        /// <inheritdoc />
        protected override void FillRegistrations( IList< BaseRegistrationDescriptor > registrations )
        {
        }
    }
}
