using System.Threading;
using NorveVia.Kis.UI.Bootstrapping;
using NorveVia.Kis.UI.Bootstrapping;
using NorveVia.Platform.UI.Shell.Performance;
using NorveVia.UI.Framework.IoC;
using NorveVia.UI.Platform.Services.Performance;

namespace NorveVia.Platform.UI.Shell.Bootstrapping
{
    /// <summary>
    /// Optimization of process startup - strat prefetching memory.
    /// This step is optional and required only for optimizing the UI's
    /// start-up process.
    /// </summary>
    public abstract class BasePreloadOptimizationStage : BaseInitializationStage
    {
        /// <summary>
        /// One token source per stage instance; StopJitting cancels whatever RunOptimization
        /// started with its token.
        /// </summary>
        private readonly CancellationTokenSource _cancellationTokenSource = new CancellationTokenSource();

        /// <summary>
        /// MemoryPrefetchRegistry is registered before the facade is resolved, because resolving
        /// PerformanceFacade depends on it.
        /// </summary>
        protected override void Run(IUnityContainer container)
        {
            // Регистрация для резолва PerformanceFacade.
            container.RegisterType<MemoryPrefetchRegistry>();

            var performanceFacade = container.Resolve<PerformanceFacade>();
            performanceFacade.RunOptimization(_cancellationTokenSource.Token);
        }

        /// <summary>
        /// Stops the optimization started by the performance facade in this stage.
        /// </summary>
        public void StopJitting()
        {
            // Cancelling more than once is harmless for CancellationTokenSource, so StopJitting
            // may be called repeatedly.
            _cancellationTokenSource.Cancel();
        }
    }
}
