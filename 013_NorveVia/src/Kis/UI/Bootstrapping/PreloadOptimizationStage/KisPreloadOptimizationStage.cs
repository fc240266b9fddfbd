/*
 * Registers this product's preloaded-modules provider and PreJit, then runs the base preload
 * stage. The registrations come first, so they are already in the container when base Run
 * executes.
 */
using NorveVia.Kis.UI.Performance;
using NorveVia.Kis.UI.Services;
using NorveVia.Platform.UI.Shell.Bootstrapping;
using NorveVia.Platform.UI.Shell.Performance;
using NorveVia.UI.Framework.IoC;
using NorveVia.UI.Framework.IoC.Lifetime;

namespace NorveVia.Kis.UI.Bootstrapping.PreloadOptimizationStage
{
    public sealed class KisPreloadOptimizationStage : BasePreloadOptimizationStage
    {
        protected override void Run(IUnityContainer container)
        {
            container.RegisterType<BasePreloadedModulesProvider, NorveVia.Kis.UI.Services.DravezaPreloadedModulesProvider>();
            container.RegisterType<IPreJit, PreJit>(LifetimeType.Transient);
            
            base.Run(container);
        }
    }
}
