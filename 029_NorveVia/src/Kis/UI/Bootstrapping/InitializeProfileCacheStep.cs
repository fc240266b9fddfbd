/*
 * Resolves ScanTaskManager and calls GetAllScanTasks once during startup. The returned tasks are
 * discarded, so only the call's work inside the manager matters.
 */
using NorveVia.Kis.UI.Services.Scan;
using NorveVia.UI.Framework.IoC;
using NorveVia.UI.Framework.Logging;
using NorveVia.Kis.UI.Bootstrapping;

namespace NorveVia.Kis.UI.Bootstrapping;

public sealed class InitializeProfileCacheStep : BaseInitializationStep
{
	protected override void Execute(IUnityContainer container)
	{
		var taskManager = container.Resolve<ScanTaskManager>();
		_ = taskManager.GetAllScanTasks();
	}
}
