/*
 * Registers the product's preloaded-modules provider and pre-JIT service, then runs the shared
 * preload stage.
 */
using NorveVia.Platform.UI.Shell.Bootstrapping;
using NorveVia.UI.Framework.IoC;
using NorveVia.UI.Framework.IoC.Lifetime;
using NorveVia.Platform.UI.Shell.Performance;
using NorveVia.Kart.UI.Services.PreloadedModulesProvider;
using NorveVia.Kart.UI.PreJit;

namespace NorveVia.Kart.UI.Bootstrapping
{
    public sealed class PreloadOptimizationStage : BasePreloadOptimizationStage
    {
        protected override void Run( IUnityContainer container )
        {
            container.RegisterType<BasePreloadedModulesProvider, PreloadedModulesProvider>();

            container.RegisterType<IPreJit, KartPreJit>( LifetimeType.Singleton );

            // Called last, so both registrations above are already in the container when the
            // shared stage runs.
            base.Run( container );
        }
    }
}
