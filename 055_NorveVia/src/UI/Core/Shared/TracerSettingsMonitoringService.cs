/*
 * Keeps the static ComponentTracer.MaxTraceLevel in step with the maximum level reported by the
 * native IEkaTracer. The level is read once in the constructor, so it is set even if monitoring
 * never starts. StartMonitoring creates the trace-control subscription on first use, attaches a
 * handler that re-reads the level on each config update event, and reads it again. The
 * subscription factory is not called until monitoring starts.
 */
namespace NorveVia.UI.Core.Shared
{
    using System;
    using System.Diagnostics;
    using System.Threading;
    using NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Traces;
    using NorveVia.UI.Framework.Eka.Log;
    using NorveVia.UI.Framework.Guards;
    using NorveVia.UI.Framework.Log;

    /// <summary> Класс, который следит за изменениями настроек трейсов на лету и соответственно устанваливает это значение Tracer.MaxTraceLevel </summary>
    public sealed class TracerSettingsMonitoringService
    {
        #region Constructor

        /// <summary>Класс, который следит за изменениями настроек трейсов на лету и соответственно устанваливает это значение Tracer.MaxTraceLevel</summary>
        /// <param name="tracer">трейсер</param>
        /// <param name="subscription">подписка на получение настроек трейссинга</param>
        public TracerSettingsMonitoringService(IEkaTracer tracer, Func<TraceControlEventsSubscription> subscription)
        {
            _tracer = tracer.EnsureArgumentIsNotNull();
            // Lazy defers calling the subscription factory until StartMonitoring first touches
            // Value.
            _subscription = new Lazy<TraceControlEventsSubscription>(subscription.EnsureArgumentIsNotNull());

            UpdateTraceLevel();
        }

        #endregion

        #region Methods: public

        /// <summary>Включить мониторинг настроек трейсов</summary>
        public void StartMonitoring()
        {
            // Only the first caller changes _isSubscribed from 0 to 1. Repeated or concurrent
            // calls skip, so the handler is attached exactly once, and nothing here resets the
            // flag.
            if (Interlocked.CompareExchange(ref _isSubscribed, 1, 0) == 0)
            {
                _subscription.Value.OnUpdateTracerConfigEvent += () =>
                {
                    UpdateTraceLevel();
                    Tracer.TraceInformation("Finish handle OnUpdateTracerConfigEvent");
                };
                // Reads again after subscribing, so a change made between construction and
                // subscription is not missed.
                UpdateTraceLevel();
                Tracer.TraceInformation("Trace level monitoring is started");
            }
        }

        #endregion

        #region Methods: private

        private void UpdateTraceLevel()
        {
            // The event handler and StartMonitoring may run on different threads, and the lock
            // keeps each read and assignment of the level together.
            lock (_sync)
            {
                var nativeLevel = _tracer.GetMaxTraceLevel();
                var managedLevel = EkaTraceLevelConverter.ConvertToEventType(nativeLevel);
                Tracer.TraceInformation($"Convert trace level. Native: {nativeLevel}, Managed: {managedLevel}");
                // MaxTraceLevel is a static setting on ComponentTracer, not tied to this instance.
                ComponentTracer.MaxTraceLevel = managedLevel;
            }
        }

        #endregion

        #region Private: fields

        private static readonly ComponentTracer Tracer = ComponentTracer.Get(Core.Log.CoreTraceComponents.Core);

        private readonly object _sync = new();
        private int _isSubscribed;
        private readonly IEkaTracer _tracer;
        private readonly Lazy<TraceControlEventsSubscription> _subscription;

        #endregion
    }
}
