/*
 * Turns incoming native alert requests into a serial stream of UI alerts. AskAction wraps each
 * request in an AlertContext, enqueues it and signals an event. A background task started by the
 * constructor hands queued alerts to the window controller one at a time, and otherwise sleeps on
 * that event or the shutdown event. The queue and the two events are the state shared between
 * callers and the worker, and Dispose stops the worker.
 */
using System;
using System.Collections.Concurrent;
using System.Threading;
using System.Threading.Tasks;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.NativeInterop.Eka.AppCore.TaskManager;
using NorveVia.Platform.NativeInterop.Eka.Bl.Alerts;
using NorveVia.UI.Framework.Eka.NativeServices;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Platform.Services.Statistics;
using NorveVia.Ksde.UI.Log;
using UiServices = NorveVia.Ksde.UI.Services;

namespace NorveVia.Ksde.UI.Alerts
{
    public sealed class AlertAskActionQueue : IAlertAskAction, IUnknownInterface
    {
        public AlertAskActionQueue(
            FilteringAlertWindowController windowController,
            UIStatisticsHandler uiStatisticsSender,
            UiServices.ViewNavigation.VisibleViewsController visibleViewsController)
        {
            Guard.ArgumentIsNotNull(windowController, nameof(windowController));
            Guard.ArgumentIsNotNull(uiStatisticsSender, nameof(uiStatisticsSender));
            Guard.ArgumentIsNotNull(visibleViewsController, nameof(visibleViewsController));

            _windowController = windowController;
            _uiStatisticsSender = uiStatisticsSender;
            _visibleViewsController = visibleViewsController;
            // The worker runs for the object's whole life, so alerts are accepted as soon as
            // construction ends.
            Task.Factory.StartNew(ProcessQueue);
        }

        public AutoResetEvent QueueIsNotEmpty => _queueNotEmptyEvent;

        public T QueryInterface<T>()
        {
            throw new NotSupportedException();
        }

        public void Dispose()
        {
            // Setting the event wakes a waiting worker, while a worker busy showing alerts stops
            // at its next check of the flag.
            _shutdownEvent.Set();
            _shutdown = true;
        }

        /// <summary>
        /// Always returns sOk once the guards pass; the outcome is reported later through the
        /// callback, and the returned context lets the caller cancel the request.
        /// </summary>
        public ResultCode AskAction(
            TaskDescriptor taskDescriptor,
            EkaStruct ekaStruct,
            IRequestCompleteCallback requestCompleteCallback,
            out ICancellable cancellable)
        {
            Guard.ArgumentIsNotNull(taskDescriptor, nameof(taskDescriptor));
            Guard.ArgumentIsNotNull(ekaStruct, nameof(ekaStruct));
            Guard.ArgumentIsNotNull(requestCompleteCallback, nameof(requestCompleteCallback));

            Tracer.TraceInformation($"Alert received, type: {ekaStruct.GetType().FullName}, Task descriptor: {taskDescriptor.Name}");
            var alertContext = new AlertContext(taskDescriptor, ekaStruct, requestCompleteCallback, _uiStatisticsSender);
            AddToQueue(alertContext);
            cancellable = alertContext;
            return ResultCode.sOk;
        }

        private void ProcessQueue()
        {
            while (!_shutdown)
            {
                // The queue is drained before each wait, so no alert is lost when several
                // AddToQueue calls collapse into one AutoResetEvent wake.
                if (_alertsQueue.TryDequeue(out var alertContext))
                {
                    Tracer.TraceInformation($"Dequeued alert, type: {alertContext.Struct.GetType().FullName}");
                    _windowController.ShowAlert(alertContext);
                    continue;
                }

                // WaitAny returns the index of the signalled handle, so 1 means the shutdown
                // event; a wake from the queue event loops back to dequeue.
                if (WaitHandle.WaitAny(new WaitHandle[] { _queueNotEmptyEvent, _shutdownEvent }) == 1)
                {
                    return;
                }
            }
        }

        private void AddToQueue(AlertContext context)
        {
            _alertsQueue.Enqueue(context);
            _queueNotEmptyEvent.Set();
        }

        private static readonly ComponentTracer Tracer = ComponentTracer.Get(TraceComponents.Alert);
        private readonly ConcurrentQueue<AlertContext> _alertsQueue = new ConcurrentQueue<AlertContext>();
        private readonly AutoResetEvent _queueNotEmptyEvent = new AutoResetEvent(false);
        private readonly AutoResetEvent _shutdownEvent = new AutoResetEvent(false);

        private readonly FilteringAlertWindowController _windowController;
        private readonly UIStatisticsHandler _uiStatisticsSender;
        private readonly UiServices.ViewNavigation.VisibleViewsController _visibleViewsController;
        private bool _shutdown;
    }
}
