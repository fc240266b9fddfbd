/*
 * Bootstrapping step that resolves the async request dispatcher and the alert request dispatcher
 * from the container. The resolved instances are discarded, so the step only causes the container
 * to build them.
 */
using NorveVia.Kis.UI.AsyncRequests.Common;
using NorveVia.UI.Framework.IoC;

namespace NorveVia.Kis.UI.Bootstrapping
{
    public class StartRequestsProcessingStep : BaseInitializationStep
    {
        /// <inheritdoc/>
        protected override void Execute(IUnityContainer container)
        {
            container.Resolve<BaseAsyncRequestDispatcher>();
            container.Resolve<BaseAlertRequestDispatcher>();
        }
    }
}
