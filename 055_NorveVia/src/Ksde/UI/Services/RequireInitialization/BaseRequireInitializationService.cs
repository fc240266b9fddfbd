/*
 * Gives services a one-way initialization state. Callers invoke TryInitialization, which does
 * nothing once initialized and otherwise traces and runs the subclass's TryInitializationCore.
 * That core, now or later, must call SetInitialized, which sets IsInitialized to true, traces and
 * raises InitializedChanged with true. Nothing in this class sets the flag back to false.
 */
using NorveVia.UI.Core.Events;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Services;

namespace NorveVia.Ksde.UI.Services.RequireInitialization
{
    public abstract class BaseRequireInitializationService : IRequireInitializationService
    {
        public BaseRequireInitializationService(
            string traceComponents)
        {
            Tracer = ComponentTracer.Get(components: traceComponents, instance: this);
        }

        /// <summary>
        /// Starts with an empty handler, so raising the event with no subscribers does not throw.
        /// </summary>
        public event DataEventHandler<bool> InitializedChanged = EmptyDelegate.For<DataEventHandler<bool>>();

        public virtual bool IsInitialized { get; private set; }

        public void TryInitialization()
        {
            if (IsInitialized)
            {
                return;
            }

            Tracer.TraceInformation("Try initialize.");
            
            TryInitializationCore();
        }

        protected abstract void TryInitializationCore();

        protected ComponentTracer Tracer { get; }

        protected void SetInitialized()
        {
            if (IsInitialized)
            {
                return;
            }

            IsInitialized = true;

            Tracer.TraceInformation("Initialized.");

            TriggerInitializedChangedEvent(isInitialized: true);
        }

        /// <summary>
        /// Lets a derived class raise the event with any value, including false, without changing
        /// IsInitialized.
        /// </summary>
        protected void TriggerInitializedChangedEvent(bool isInitialized)
        {
            InitializedChanged(this, new DataEventArgs<bool>(isInitialized));
        }
    }
}
