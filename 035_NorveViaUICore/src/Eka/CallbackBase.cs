using System;
using NorveVia.UI.Framework.Eka.NativeServices;
using NorveVia.UI.Framework.Log;

namespace NorveVia.UI.Core.Eka
{
    /// <summary>
    /// Base for managed objects handed to the native side as callbacks. A callback exposes only the
    /// interfaces its class implements; its tracer is the one given by the subclass.
    /// </summary>
    public abstract class CallbackBase : IUnknownInterface
    {
        protected CallbackBase()
            : this(ComponentTracer.Get("Callbacks"))
        {
        }

        protected CallbackBase(ComponentTracerParameters tracerParameters)
            : this(ComponentTracer.Get(tracerParameters))
        {
        }

        protected CallbackBase(ComponentTracer tracer)
        {
            Tracer = tracer ?? throw new ArgumentNullException(nameof(tracer));
        }

        protected ComponentTracer Tracer { get; }

        /// <summary>
        /// The native callback interfaces are disposable; a managed callback holds nothing to
        /// release when the native side lets it go.
        /// </summary>
        public virtual void Dispose()
        {
        }

        public T QueryInterface<T>()
        {
            if (this is T result)
            {
                return result;
            }

            throw new NotSupportedException($"{GetType().Name} does not implement {typeof(T).Name}");
        }
    }
}
