/*
 * Keeps ComponentTracer.MaxTraceLevel in line with the native tracer's maximum level, converted by
 * EkaTraceLevelConverter. The level is read in the constructor, again when StartMonitoring
 * subscribes, and after each OnUpdateTracerConfigEvent. The subscription comes from a factory
 * wrapped in a Lazy, so it is created only on the first StartMonitoring.
 */
using System;
using System.Diagnostics;
using System.Threading;
using NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Traces;
using NorveVia.UI.Core.Log;
using NorveVia.UI.Framework.Eka.Log;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Threading.Executing;

namespace NorveVia.UI.Core.Shared
{
    public sealed class TracerSettingsMonitoringService
    {
        private static readonly ComponentTracer Tracer = ComponentTracer.Get(CoreTraceComponents.Core);
        
        /// <summary>
        /// Stays 0 until the first StartMonitoring and then becomes 1, and nothing sets it back, so
        /// the handler is attached at most once.
        /// </summary>
        private int _isSubscribed;
        private readonly IEkaTracer _tracer;
        private readonly Lazy<TraceControlEventsSubscription> _subscription;
        /// <summary>
        /// Serializes UpdateTraceLevel so the constructor, StartMonitoring and event handlers never
        /// interleave reading the native level with writing the static MaxTraceLevel.
        /// </summary>
        private readonly object _sync = new object();


        /// <summary>
        /// Initializes a new instance of the <see cref="TracerSettingsMonitoringService"/> class.
        /// </summary>
        /// <param name="tracer">Native tracer.</param>
        /// <param name="subscription">Factory of the trace control events subscription.</param>
        public TracerSettingsMonitoringService(
            IEkaTracer tracer,
            Func<TraceControlEventsSubscription> subscription)
        {
            _tracer = tracer.EnsureArgumentIsNotNull();
            _subscription = new Lazy<TraceControlEventsSubscription>(subscription.EnsureArgumentIsNotNull());

            UpdateTraceLevel();
        }

        /// <summary>
        /// Start monitoring trace settings area.
        /// </summary>
        public void StartMonitoring()
        {
            if (Interlocked.CompareExchange(ref _isSubscribed, 1, 0) == 0)
            {
                _subscription.Value.OnUpdateTracerConfigEvent += ScheduleUpdateTraceLevel;
                // Reads the level again after subscribing, so a change made between construction
                // and subscription is still picked up.
                UpdateTraceLevel();
                Tracer.TraceInformation("Trace level monitoring is started");
            }
        }

        private void ScheduleUpdateTraceLevel()
        {
            // The update runs through Executers.InTpAsync instead of inside the event callback.
            // Exceptions are caught and traced here because the returned work is not awaited.
            Executers.InTpAsync(() =>
            {
                try
                {
                    UpdateTraceLevel();
                    Tracer.TraceInformation("Finish handle OnUpdateTracerConfigEvent");
                }
                catch (Exception exception)
                {
                    Tracer.TraceError($"Failed to handle {nameof(TraceControlEvents.OnUpdateTracerConfigEvent)}: {exception}");
                }
            });
        }

        private void UpdateTraceLevel()
        {
            lock (_sync)
            {
                EkaTraceLevel ekaTraceLevel = _tracer.GetMaxTraceLevel();

                TraceEventType newTraceLevel = EkaTraceLevelConverter.ConvertToEventType(ekaTraceLevel);

                Tracer.TraceInformation($"Convert trace level. Native: {ekaTraceLevel}, Managed: {newTraceLevel}");

                ComponentTracer.MaxTraceLevel = newTraceLevel;
            }
        }
    }
}
