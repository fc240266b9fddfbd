/*
 * IoC module that lists the container registrations for the shell assembly. Each concrete service,
 * AiAgentAlertsDetector and ProductEnvironment, is registered once as a singleton type. Map
 * descriptors then point further interfaces and base types at that registration.
 */
using System.Collections.Generic;
using NorveVia.UI.Framework.IoC.Lifetime;
using NorveVia.UI.Framework.IoC.Modularity.Descriptors;
using NorveVia.Kis.UI.Alerts.Services;
using Services = NorveVia.Platform.UI.Shell.Services;
using Ac = NorveVia.Platform.UI.Shell.AiAgentsControl;

namespace evvivo.platform.ui.shell.IoC
{
    public sealed class Module : NorveVia.UI.Framework.IoC.Modularity.Module
    {
        #region Overrides
        /// <summary>
        /// Assembly name this module reports for itself.
        /// </summary>
        public override string AssemblyName { get { return "evvivo.platform.ui.shell"; } }
        #endregion

        #region Private members
        protected override void FillRegistrations(IList<BaseRegistrationDescriptor> registrations)
        {
            // AI agents control
            registrations.Add(new TypeRegistrationDescriptor(typeof(AiAgentAlertsDetector), typeof(AiAgentAlertsDetector), LifetimeType.Singleton));
            // This map depends on the concrete type being registered on the line before.
            registrations.Add(new MapRegistrationDescriptor(typeof(Ac.IAiAgentAlertsDetector), typeof(AiAgentAlertsDetector)));

            // Environment
            registrations.Add(new TypeRegistrationDescriptor(typeof(Services.ProductEnvironment), typeof(Services.ProductEnvironment), LifetimeType.Singleton));
            // Five abstractions are mapped onto the single ProductEnvironment registration above.
            registrations.Add(new MapRegistrationDescriptor(typeof(NorveVia.UI.Core.Browser.ICoreBrowserEnvironment), typeof(Services.ProductEnvironment)));
            registrations.Add(new MapRegistrationDescriptor(typeof(NorveVia.UI.Core.Services.ProductEnvironment), typeof(Services.ProductEnvironment)));
            registrations.Add(new MapRegistrationDescriptor(typeof(NorveVia.UI.Platform.Services.IAutotestEnvironment), typeof(Services.ProductEnvironment)));
            registrations.Add(new MapRegistrationDescriptor(typeof(NorveVia.UI.Platform.Services.IDocumentsEnvironment), typeof(Services.ProductEnvironment)));
            registrations.Add(new MapRegistrationDescriptor(typeof(NorveVia.UI.Platform.Services.IProductEnvironment), typeof(Services.ProductEnvironment)));
        }
        #endregion
    }
}
