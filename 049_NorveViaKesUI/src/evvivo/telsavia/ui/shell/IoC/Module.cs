/*
 * Registers this shell module's services with the framework's IoC container. Two concrete classes
 * are registered as themselves with singleton lifetime. The theme-provider and WinRT UI-settings
 * interfaces are then mapped onto those classes, so consumers that request the interfaces are
 * given the concrete types registered here.
 */
using System.Collections.Generic;
using NorveVia.Kes.UI.Bootstrapping;
using NorveVia.Kes.UI.Shell.UiThemeManager;
using NorveVia.UI.Core.UiTheme;
using NorveVia.UI.Framework.IoC.Lifetime;
using NorveVia.UI.Framework.IoC.Modularity;
using NorveVia.UI.Framework.IoC.Modularity.Descriptors;
using NorveVia.UI.Framework.WinRT;

namespace evvivo.telsavia.ui.shell.IoC
{
    public sealed class Module : NorveVia.UI.Framework.IoC.Modularity.Module
    {
        #region const region

        public override string AssemblyName => "evvivo.kes.ui.shell";

        #endregion

        /// <inheritdoc />
        protected override void FillRegistrations(IList<BaseRegistrationDescriptor> registrations)
        {
            // Singleton lifetime means the container creates one settings stub and reuses it.
            registrations.Add(new TypeRegistrationDescriptor(typeof(KesWinRTUISettingsStub), typeof(KesWinRTUISettingsStub), LifetimeType.Singleton));
            registrations.Add(new TypeRegistrationDescriptor(typeof(KesCurrentUiThemeManager), typeof(KesCurrentUiThemeManager), LifetimeType.Singleton));
            // A map descriptor takes no lifetime argument; it points the interface at the concrete
            // type registered above.
            registrations.Add(new MapRegistrationDescriptor(typeof(ICurrentUiThemeProvider), typeof(KesCurrentUiThemeManager)));
            registrations.Add(new MapRegistrationDescriptor(typeof(IWinRTUISettings), typeof(KesWinRTUISettingsStub)));
        }
    }
}
