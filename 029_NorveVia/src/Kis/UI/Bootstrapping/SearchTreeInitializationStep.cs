/*
 * Starts building the in-product search tree with Task.Factory.StartNew and returns without
 * waiting, so the step does not block. The task is discarded, so an exception from Initialize is
 * not observed here.
 */
using System.Threading.Tasks;
using NorveVia.Platform.UI.Shell.SearchInProduct.Services;
using NorveVia.UI.Framework.IoC;
using NorveVia.UI.Framework.Logging;
using NorveVia.Kis.UI.Bootstrapping;

namespace NorveVia.Kis.UI.Bootstrapping;

public sealed class SearchTreeInitializationStep : BaseInitializationStep
{
	protected override void Execute(IUnityContainer container)
	{
		var searchTreeInitializer = container.Resolve<ISearchTreeInitializer>();
		_ = Task.Factory.StartNew(() => searchTreeInitializer.Initialize());
	}
}
