using NorveVia.Kes.UI.PreJit;
using NorveVia.Kes.UI.Services.PreloadedModulesProvider;
using NorveVia.Platform.UI.Shell.Bootstrapping;
using NorveVia.Platform.UI.Shell.Performance;
using NorveVia.UI.Framework.IoC;
using NorveVia.UI.Framework.IoC.Lifetime;

namespace NorveVia.Kes.UI.Bootstrapping.PreloadOptimizationStage
{
    /// <summary>
    /// Preload stage of KES: registers the product's preloaded modules and pre-JIT list, then runs
    /// the shared preload logic.
    /// </summary>
    public sealed class KesPreloadOptimizationStage : BasePreloadOptimizationStage
    {
        protected override void Run(IUnityContainer container)
        {
            container.RegisterType<BasePreloadedModulesProvider, KesPreloadedModulesProvider>();
            container.RegisterType<IPreJit, KesPreJit>(LifetimeType.Singleton);

            base.Run(container);
        }
    }
}
