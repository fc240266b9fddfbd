using System;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Storage.Mutable;
using NorveVia.UI.Framework.Threading.Timers;
using NorveVia.UI.Framework.Threading.Timers.Internals;

namespace NorveVia.UI.Framework.Mvvm
{
    /// <summary>
    /// Base of view models and logic objects: gives each its tracer, and lets each kind say on which
    /// thread its service timers tick.
    /// </summary>
    public abstract class BaseAppObject
    {
        /// <summary>
        /// Traces under the object's type name.
        /// </summary>
        protected BaseAppObject()
        {
            Tracer = ComponentTracer.Get(this);
        }

        /// <summary>
        /// Traces under <paramref name="traceComponent"/>, with the object's type name and hash.
        /// </summary>
        protected BaseAppObject(string traceComponent)
        {
            Tracer = ComponentTracer.Get(traceComponent, this);
        }

        protected BaseAppObject(ComponentTracer tracer)
        {
            Tracer = tracer ?? throw new ArgumentNullException(nameof(tracer));
        }

        protected BaseAppObject(ComponentTracerParameters tracerParameters)
        {
            Tracer = ComponentTracer.Get(tracerParameters);
        }

        public ComponentTracer Tracer { get; }

        /// <summary>
        /// A timer whose interval follows <paramref name="interval"/> and which stops ticking once
        /// this object has been collected.
        /// </summary>
        protected ITimer CreateTimer(Action tickAction, MutableParameter<TimeSpan> interval) => CreateTimerCore(tickAction, interval);

        /// <summary>
        /// Objects of other assemblies derive from this class too, so the member is not abstract: their timers
        /// tick on the thread pool, as a logic object's.
        /// </summary>
        internal virtual ITimer CreateTimerCore(Action tickAction, MutableParameter<TimeSpan> interval) => new ThreadPoolServiceTimer(this, tickAction, interval);
    }
}
