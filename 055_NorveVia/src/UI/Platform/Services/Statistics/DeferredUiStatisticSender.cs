using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Threading;
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.NativeInterop.Eka.ProductPlatform;
using NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Ksn.UiStatistics;
using NorveVia.UI.Core;
using NorveVia.UI.Core.Log;
using NorveVia.UI.Framework;
using NorveVia.UI.Framework.Eka.NativeServices;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Tracing;

namespace NorveVia.UI.Platform.Services.Statistics
{
    /// <summary>
    /// Proxy, which send statistic data to the IUiStatistics with lazy initialization of the IUiStatistic instance.
    /// </summary>
    /// <remarks>
    /// This object lazy initialize IUiStatistic object, which is dependent from IStatistic, which is dependent from PleEngine.
    /// But statistic is sending after PleEngine is initialized, so we does not need to use PleEngine directly anymore.
    /// </remarks>
    public sealed class DeferredUiStatisticSender : IUiStatistics
    {
        /// <summary>
        /// Holds sends made before the real service exists; they are replayed in arrival order once
        /// it arrives.
        /// </summary>
        private readonly ConcurrentQueue<Action> _eventsQueue = new ConcurrentQueue<Action>();
        private readonly object _sync = new object();
        private bool _disposed;
        private IUiStatistics _uiStatistics;
        private readonly DeferredService<IUiStatistics> _senderAwaiter;
        private static readonly ComponentTracer Tracer = ComponentTracer.Get(CoreTraceComponents.Statistics);

        /// <summary>
        /// Initializes a new instance of the <see cref="DeferredUiStatisticSender"/> class.
        /// </summary>
        /// <param name="senderAwaiter">IUiStatistic instance awaiter.</param>
        public DeferredUiStatisticSender(DeferredService<IUiStatistics> senderAwaiter)
        {
            Guard.ArgumentIsNotNull(senderAwaiter, null, nameof(senderAwaiter));
            Tracer.TraceInformation("Deffered statistics sender created");
            _senderAwaiter = senderAwaiter;
            // Flush runs on a thread-pool continuation, not the caller's thread; a faulted task
            // makes t.Result throw inside the continuation and the queue is never replayed.
            _senderAwaiter.GetInstanceAsync()
                .ContinueWith(t => Flush(t.Result));
        }

        /// <summary>
        /// Process PageNavigationEvent event.
        /// </summary>
        public ResultCode PageNavigationEvent(string fullName)
        {
            // The lambda reads _uiStatistics when it runs, not when queued, so a queued event uses
            // the service set by Flush.
            return ApplySendEvent(() => _uiStatistics.PageNavigationEvent(fullName), nameof(PageNavigationEvent));
        }

        /// <summary>
        /// Process ClickEvent event.
        /// </summary>
        public ResultCode ClickEvent(string fullName)
        {
            return ApplySendEvent(() => _uiStatistics.ClickEvent(fullName), nameof(ClickEvent));
        }

        /// <summary>
        /// Process AlertEvent event.
        /// </summary>
        public ResultCode AlertEvent(AlertInfo alertInfo, IList<byte> blob)
        {
            return ApplySendEvent(() => _uiStatistics.AlertEvent(alertInfo, blob), nameof(AlertEvent));
        }

        /// <summary>
        /// Process SettingChangedEvent event.
        /// </summary>
        public ResultCode SettingChangedEvent(string name, object from, object to)
        {
            return ApplySendEvent(() => _uiStatistics.SettingChangedEvent(name, from, to), nameof(SettingChangedEvent));
        }

        /// <summary>
        /// Process NotificationEvent event.
        /// </summary>
        public ResultCode NotificationEvent(uint notificationId, IList<byte> blob)
        {
            return ApplySendEvent(() => _uiStatistics.NotificationEvent(notificationId, blob), nameof(NotificationEvent));
        }

        /// <summary>
        /// IUiStatistics instance Dispose.
        /// </summary>
        public void Dispose()
        {
            // A service that arrives after this is disposed when it arrives.
            IUiStatistics uiStatistics;
            lock (_sync)
            {
                _disposed = true;
                uiStatistics = _uiStatistics;
            }
            uiStatistics?.Dispose();
        }

        /// <summary>
        /// QueryInterface is not supported.
        /// </summary>
        /// <returns>Not supported exception.</returns>
        public T QueryInterface<T>()
        {
            // Callers must not rely on this proxy to expose other interfaces.
            throw new NotSupportedException();
        }

        private void Flush(IUiStatistics uiStatistics)
        {
            bool disposed;
            lock (_sync)
            {
                // We can use Interlocked only with reference types
                Interlocked.Exchange(ref _uiStatistics, uiStatistics);
                disposed = _disposed;
            }
            if (disposed)
            {
                uiStatistics?.Dispose();
                return;
            }
            // Enumerating a ConcurrentQueue walks a snapshot without removing items; events are
            // queued under the same lock that publishes the service, so none comes after it.
            foreach (var send in _eventsQueue)
            {
                send();
            }
        }

        private ResultCode ApplySendEvent(Func<ResultCode> sendEventAction, string eventName)
        {
            // Once Flush has published the service, events go straight through on the caller's
            // thread instead of queueing.
            if (_uiStatistics != null)
            {
                GetActionWithTrace(sendEventAction, eventName)();
            }
            else
            {
                lock (_sync)
                {
                    if (_uiStatistics == null)
                    {
                        _eventsQueue.Enqueue(GetActionWithTrace(sendEventAction, eventName));
                        return ResultCode.sOk;
                    }
                }
                GetActionWithTrace(sendEventAction, eventName)();
            }

            // Always rcOk, even when queued or when the real call fails; failures only show up in
            // the trace.
            return ResultCode.sOk;
        }

        private Action GetActionWithTrace(Func<ResultCode> sendEventAction, string eventName)
        {
            // The send runs when the action is invoked, so queued events report their result at
            // replay time.
            return () => ApplyTrace(eventName, sendEventAction());
        }

        private static void ApplyTrace(string eventName, ResultCode commonResult)
        {
            // rcUiStatisticDisabled is treated as a normal outcome, so a disabled statistics
            // setting produces no error trace.
            if (commonResult != ResultCode.sOk && commonResult != ResultCode.rcUiStatisticDisabled)
            {
                Tracer.TraceError($"IUiStatistics.{eventName} returned {commonResult}");
            }
        }
    }
}
