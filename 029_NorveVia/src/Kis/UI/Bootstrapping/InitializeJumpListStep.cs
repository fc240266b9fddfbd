/*
 * Runs JumpListInitializer.Init on a DedicatedStaThreadExecutor. The executor is disposed when
 * Execute returns, because of the using declaration.
 */
using NorveVia.Kis.UI.Services.TrayAndTaskbar;
using NorveVia.UI.Core.Threading;
using NorveVia.UI.Framework.IoC;
using NorveVia.UI.Framework.Logging;
using NorveVia.Kis.UI.Bootstrapping;

namespace NorveVia.Kis.UI.Bootstrapping;

public sealed class InitializeJumpListStep : BaseInitializationStep
{
	protected override void Execute(IUnityContainer container)
	{
		using var _ = new DedicatedStaThreadExecutor();

		_.ExecuteAction(container.Resolve<JumpListInitializer>().Init);
	}
}
