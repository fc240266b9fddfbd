namespace NorveVia.Kis.UI.Services.Trace
{
    using System;
    using System.Collections.Concurrent;
    using System.Linq;
    using NorveVia.Kis.UI.Services.Rebranding;
    using NorveVia.Platform.NativeInterop.Eka.Tracer;
    using NorveVia.Platform.UI.Shell.Services.Trace;
    using NorveVia.UI.Core.Localization.Engine;
    using NorveVia.UI.Framework.Guards;

    /// <inheritdoc cref="IProductStateTracer" />
    public sealed class ProductStateTracer : IProductStateTracer
    {
        private readonly Lazy<ProductEventsCollector> _productEventsCollector;
        private readonly IRebrandingParameters _rebrandingParameters;
        private readonly TracerEventsSubscription _tracerSubscription;

        /// <summary>
        /// A list of subscribers to whom <see cref="ProductStateTracer"/> calls <see cref="ITraceEnabledListener.TraceState"/> when the tracer is turned on.
        /// The subscribers are stored with WeakReference, so subscribing will not break objects life cicle.
        /// </summary>
        private ConcurrentBag<WeakReference> _listeners = new ConcurrentBag<WeakReference>();

        private readonly object _listenersLock = new object();

        /// <summary>
        /// Initializes a new instance of the <see cref="ProductStateTracer"/> class.
        /// </summary>
        /// <param name="productEventsCollector"><see cref="ProductEventsCollector"/> implementation factory.</param>
        /// <param name="rebrandingParameters"><see cref="IRebrandingParameters"/> instance.</param>
        /// <param name="tracerSubscription"><see cref="TracerEventsSubscription"/> instance.</param>
        public ProductStateTracer(Func<ProductEventsCollector> productEventsCollector, IRebrandingParameters rebrandingParameters, TracerEventsSubscription tracerSubscription)
        {
            Guard.ArgumentIsNotNull(productEventsCollector);
            _rebrandingParameters = Guard.EnsureArgumentIsNotNull(rebrandingParameters);
            _tracerSubscription = Guard.EnsureArgumentIsNotNull(tracerSubscription);
            _tracerSubscription.OnTraceEnabledEvent += this.OnTracerEnabled;
            // Lazy defers creating the collector until tracing is first enabled, so building this
            // tracer does not resolve it. The factory runs at most once.
            _productEventsCollector = new Lazy<ProductEventsCollector>(productEventsCollector);
        }

        /// <inheritdoc />
        public void RegisterListener(ITraceEnabledListener listener)
        {
            // Only a weak reference is stored, so registering does not keep the listener alive.
            // The caller must hold its own reference, or TraceState stops being called once the
            // listener is collected.
            lock (this._listenersLock)
            {
                this._listeners.Add(new WeakReference(listener));
            }
        }

        /// <summary>
        /// Called when the tracer is turned on.
        /// This method logs all states of the modules which needs logging.
        /// </summary>
        private void OnTracerEnabled()
        {
            // The output order is localization, rebranding parameters, collected events, then the
            // registered listeners.
            LocalizationPropertiesManager.TraceLocalization();
            this._rebrandingParameters.TraceRebrandingParameters();
            this._productEventsCollector.Value.TraceCollectedEvents();
            foreach (var listener in _listeners)
            {
                // Skips entries whose target has been collected, or that were registered with
                // null.
                if (!(listener.Target is ITraceEnabledListener traceListener))
                {
                    continue;
                }

                // Dead entries are pruned only after this loop, so the bag shrinks only when
                // tracing is enabled.
                traceListener.TraceState();
            }

            // Retaining only those subscribers that are alive.
            lock (this._listenersLock)
            {
                this._listeners = new ConcurrentBag<WeakReference>(this._listeners.Where(listener => listener.IsAlive));
            }
        }
    }
}
