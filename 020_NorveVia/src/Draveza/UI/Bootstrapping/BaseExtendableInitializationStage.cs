/*
 * Keeps a queue of initialization steps that callers add by type and that a derived stage later
 * runs in the order they were registered, timing each step under its type name.
 */
using NorveVia.UI.Framework.IoC;
using System.Collections.Concurrent;

namespace NorveVia.Kis.UI.Bootstrapping
{
    public abstract class BaseExtendableInitializationStage : BaseInitializationStage
    {
        public void RegisterStep<T>()
            where T : BaseInitializationStep, new()
        {
            _steps.Enqueue(new T());
        }

        protected void RunSteps(IUnityContainer container)
        {
            // Each step is dequeued as it runs, so a later call runs only the steps registered
            // since the previous call.
            while (_steps.TryDequeue(out var step))
            {
                BootstrapperTrace.DoAndTraceExecutionTime(() => step.Run(container), step.GetType().Name);
            }
        }

        private readonly ConcurrentQueue<BaseInitializationStep> _steps = new ConcurrentQueue<BaseInitializationStep>();
    }
}
