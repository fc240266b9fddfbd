/*
 * Stands in as an IUiStatistics until the real sender, awaited from a DeferredService, becomes
 * available. Until then, each event call is wrapped with error tracing and queued. When the
 * instance arrives, Flush stores it and replays the queue, and later calls go straight to it.
 * Every event method returns sOk at once, and a failing result from the real sender is only
 * traced. Dispose marks the object disposed and disposes the real sender whether it is already
 * held or arrives later.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Ksn.UiStatistics;
using NorveVia.UI.Core;
using NorveVia.UI.Core.Log;
using NorveVia.UI.Framework.Eka.NativeServices;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;

namespace NorveVia.UI.Platform.Services.Statistics
{
    public sealed class DeferredUiStatisticSender : IUiStatistics
    {
        private static readonly ComponentTracer Tracer = ComponentTracer.Get(CoreTraceComponents.Statistics);
        private readonly DeferredService<IUiStatistics> _senderAwaiter;
        private IUiStatistics _uiStatistics;
        /// <summary>
        /// Holds calls made before the real sender arrived; Flush enumerates it in enqueue order.
        /// </summary>
        private readonly ConcurrentQueue<Action> _eventsQueue = new ConcurrentQueue<Action>();
        /// <summary>
        /// Guards _uiStatistics and _disposed together, so a call cannot be queued after Flush has
        /// set the sender and started replaying.
        /// </summary>
        private readonly object _sync = new object();
        private bool _disposed;

        public DeferredUiStatisticSender(DeferredService<IUiStatistics> senderAwaiter)
        {
            Guard.ArgumentIsNotNull(senderAwaiter);
            Tracer.TraceInformation("Deffered statistics sender created");
            _senderAwaiter = senderAwaiter;
            // Runs once the awaited instance is available and passes it to Flush.
            _senderAwaiter.GetInstanceAsync().ContinueWith(t => Flush(t.Result));
        }

        public ResultCode PageNavigationEvent(string string8)
        {
            // The lambda reads _uiStatistics when it runs, so a queued call uses the sender that
            // Flush stored.
            return ApplySendEvent(() => _uiStatistics.PageNavigationEvent(string8), nameof(PageNavigationEvent));
        }

        public ResultCode ClickEvent(string string8)
        {
            return ApplySendEvent(() => _uiStatistics.ClickEvent(string8), nameof(ClickEvent));
        }

        public ResultCode AlertEvent(AlertInfo alertInfo, IList<byte> blob)
        {
            return ApplySendEvent(() => _uiStatistics.AlertEvent(alertInfo, blob), nameof(AlertEvent));
        }

        public ResultCode SettingChangedEvent(string string8, object variant, object variantn2)
        {
            return ApplySendEvent(() => _uiStatistics.SettingChangedEvent(string8, variant, variantn2),
                                  nameof(SettingChangedEvent));
        }

        public ResultCode NotificationEvent(uint uint32_, IList<byte> blob)
        {
            return ApplySendEvent(() => _uiStatistics.NotificationEvent(uint32_, blob), nameof(NotificationEvent));
        }

        public void Dispose()
        {
            // A real sender that arrives after this is disposed when it arrives.
            IUiStatistics uiStatistics;
            // Setting the flag and taking the sender under one lock means either this call or
            // Flush disposes the real sender.
            lock (_sync)
            {
                _disposed = true;
                uiStatistics = _uiStatistics;
            }
            uiStatistics?.Dispose();
        }

        public T QueryInterface<T>()
        {
            // Querying for other interfaces is not supported here and always throws.
            throw new NotSupportedException();
        }

        private void Flush(IUiStatistics uiStatistics)
        {
            bool disposed;
            lock (_sync)
            {
                // Once this is set, ApplySendEvent stops queuing and sends directly.
                System.Threading.Interlocked.Exchange(ref _uiStatistics, uiStatistics);
                disposed = _disposed;
            }
            // A sender that arrives after Dispose is disposed at once and the queued calls are not
            // replayed.
            if (disposed)
            {
                uiStatistics?.Dispose();
                return;
            }
            foreach (Action action in _eventsQueue)
            {
                action();
            }
        }

        private ResultCode ApplySendEvent(Func<ResultCode> sendEventAction, string eventName)
        {
            // Fast path without the lock once the sender is known.
            if (_uiStatistics != null)
            {
                GetActionWithTrace(sendEventAction, eventName)();
            }
            else
            {
                lock (_sync)
                {
                    // Checked again under the lock, because Flush may have set the sender after
                    // the first check; in that case the call is sent directly below.
                    if (_uiStatistics == null)
                    {
                        _eventsQueue.Enqueue(GetActionWithTrace(sendEventAction, eventName));
                        // Reports success although the call has only been queued.
                        return ResultCode.sOk;
                    }
                }
                GetActionWithTrace(sendEventAction, eventName)();
            }

            return ResultCode.sOk;
        }

        private Action GetActionWithTrace(Func<ResultCode> sendEventAction, string eventName)
        {
            return () =>
            {
                var result = sendEventAction();
                // UiStatisticsDisabled counts as an expected outcome and is not traced as an
                // error.
                if (result != ResultCode.sOk && result != ResultCode.UiStatisticsDisabled)
                {
                    Tracer.TraceError($"IUiStatistics.{eventName} returned {result}");
                }
            };
        }
    }
}
