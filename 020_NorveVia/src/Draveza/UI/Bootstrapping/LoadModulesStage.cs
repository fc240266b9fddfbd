/*
 * Registers the startup modules by reading their types from the startup parameters and resolving
 * each type from the container. Register is called on each result that is a BaseModule, and any
 * other result is skipped without error.
 */
using NorveVia.Kis.UI;
using NorveVia.UI.Core;
using NorveVia.UI.Framework.Extensions.Enumerables;
using NorveVia.UI.Framework.IoC;
using System.Linq;

namespace NorveVia.Kis.UI.Bootstrapping
{
    public sealed class LoadModulesStage : BaseInitializationStage
    {
        protected override void Run(IUnityContainer container)
        {
            container.Resolve<ShellStartupParameters>().Modules
                .Select(type => container.Resolve(type))
                .OfType<BaseModule>()
                .ForEach(m => m.Register());
        }
    }
}
