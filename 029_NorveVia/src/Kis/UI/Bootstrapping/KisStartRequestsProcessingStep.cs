/*
 * Runs the base request-processing setup first, then resolves KisCriticalAlertRequestDispatcher.
 * The instance is discarded, so the container creates it only after the base step.
 */
using NorveVia.Kis.UI.AsyncRequests.Alerts;
using NorveVia.UI.Framework.IoC;
using NorveVia.UI.Framework.Logging;
using NorveVia.Kis.UI.Bootstrapping;

namespace NorveVia.Kis.UI.Bootstrapping;

public sealed class KisStartRequestsProcessingStep : StartRequestsProcessingStep
{
	protected override void Execute(IUnityContainer container)
	{
		base.Execute(container);
		_ = container.Resolve<KisCriticalAlertRequestDispatcher>();
	}
}
