/*
 * Represents one pending native alert request and settles it exactly once. The result lives in a
 * TaskCompletionSource, so the first of TrySetDecided, TrySetCancelled, Cancel or Dispose to set
 * it wins, and later attempts fail. The winning set raises RequestResultSetEvent, wakes the
 * pending loop, reports a converted code to the native callback and sends statistics. Until then,
 * a background loop started in the constructor calls Pend on the callback every minute.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.NativeInterop.Eka.AppCore.TaskManager;
using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.Platform.NativeInterop.Eka.Bl.Alerts;
using NorveVia.UI.Framework.Eka.NativeServices;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Platform.Services.Statistics;
using NorveVia.Ksde.UI.Log;
using NorveVia.UI.Framework.Exceptions;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Platform.Services;

#pragma warning disable 1591, 618
namespace NorveVia.Ksde.UI.Alerts
{
    public sealed class AlertContext : ICancellable, IUnknownInterface
    {
        public AlertContext(
            TaskDescriptor taskDescriptor,
            EkaStruct ekaStruct,
            IRequestCompleteCallback requestCompleteCallback,
            UIStatisticsHandler uiStatisticsSender)
        {
            Guard.ArgumentIsNotNull(taskDescriptor, nameof(taskDescriptor));
            Guard.ArgumentIsNotNull(ekaStruct, nameof(ekaStruct));
            Guard.ArgumentIsNotNull(requestCompleteCallback, nameof(requestCompleteCallback));
            Guard.ArgumentIsNotNull(uiStatisticsSender, nameof(uiStatisticsSender));

            _taskDescriptor = taskDescriptor;
            _ekaStruct = ekaStruct;
            _requestCompleteCallback = requestCompleteCallback;
            _uiStatisticsSender = uiStatisticsSender;

            StartPendingLoop();
        }

        /// <summary>
        /// Blocks the caller until a result is set, because it reads Task.Result; check
        /// IsRequestResultSet first if the caller must not wait.
        /// </summary>
        public RequestResult RequestResult => _taskCompletionSource.Task.Result;

        public bool IsRequestResultSet => _taskCompletionSource.Task.IsCompleted;

        public event EventHandler RequestResultSetEvent = delegate { };

        public event EventHandler RequestResultTrySetEvent = delegate { };

        public EkaStruct Struct => _ekaStruct;

        /// <summary>
        /// Throws InvalidCastException when the struct is not a T.
        /// </summary>
        public T GetStruct<T>() where T : EkaStruct
        {
            return (T)_ekaStruct;
        }

        public T QueryInterface<T>()
        {
            throw new NotSupportedException();
        }

        public void Dispose()
        {
            Tracer.TraceInformation($"Disposing alert context, type: {Struct.GetType().FullName}");

            // Cancelling before the event is disposed lets a successful set wake the pending loop
            // first; if a result already exists, this attempt simply fails.
            TrySetCancelled();

            _requestResultSetEvent.Dispose();
        }

        ResultCode ICancellable.Cancel()
        {
            Tracer.TraceInformation($"Alert was cancelled, type: {Struct.GetType().FullName}");
            // sFalse means the request had already been settled.
            return TrySetRequestResult(RequestResult.Cancelled) ? ResultCode.sOk : ResultCode.sFalse;
        }

        public bool TrySetRequestResult(RequestResult requestResult)
        {
            Tracer.TraceInformation($"Try set request result, alert type: {Struct.GetType().FullName}, result: {requestResult}");

            // Raised on every attempt, including attempts that then fail because a result already
            // exists.
            RequestResultTrySetEvent(this, EventArgs.Empty);

            if (!_taskCompletionSource.TrySetResult(requestResult))
            {
                Tracer.TraceError($"Failed to set request result, alert type: {Struct.GetType().FullName}");
                return false;
            }

            OnRequestResultSet();
            return true;
        }

        public bool TrySetDecided()
        {
            return TrySetRequestResult(RequestResult.Decided);
        }

        public bool TrySetCancelled()
        {
            return TrySetRequestResult(RequestResult.Cancelled);
        }

        /// <summary>
        /// Runs only for the one successful set, so the callback and statistics are each sent once
        /// per context; RequestResult no longer blocks at this point.
        /// </summary>
        private void OnRequestResultSet()
        {
            RequestResultSetEvent(this, EventArgs.Empty);

            _requestResultSetEvent.Set();

            _requestCompleteCallback.RequestResolved(GetResultCode(), _ekaStruct);

            _uiStatisticsSender.SendAlertEvent(_taskDescriptor.Type, RequestResult, _ekaStruct);
        }

        /// <summary>
        /// Any value outside the four handled cases throws UnexpectedValueException, which escapes
        /// from OnRequestResultSet after the event has been raised and the loop woken.
        /// </summary>
        private int GetResultCode()
        {
            ResultCode code;
            switch (RequestResult)
            {
                case RequestResult.Cancelled:
                    code = ResultCode.NOT_ALLOWED;
                    break;

                case RequestResult.Decided:
                    code = ResultCode.sOk;
                    break;

                case RequestResult.Timeout:
                    code = ResultCode.eTimeout;
                    break;

                case RequestResult.Abandoned:
                    code = ResultCode.eOutOfMemory;
                    break;

                default:
                    throw new UnexpectedValueException(RequestResult);
            }

            return ResultConverter.ConvertEnumToResult(code);
        }

        private void StartPendingLoop()
        {
            Task.Factory.StartNew(() =>
            {
                // Each pass pends the request for PendTimeout, 60000 ms, and then waits up to that
                // long; a set result ends the loop early.
                while (!IsRequestResultSet)
                {
                    _requestCompleteCallback.Pend((uint)PendTimeout.TotalMilliseconds);

                    try
                    {
                        if (_requestResultSetEvent.WaitOne(PendTimeout))
                        {
                            return;
                        }
                    }
                    catch (ObjectDisposedException)
                    {
                        // Reached when Dispose has already closed the event; the result is set by
                        // then, so the loop simply ends.
                        return;
                    }
                }
            });
        }

        private static readonly ComponentTracer Tracer = ComponentTracer.Get(TraceComponents.Alert);

        private static readonly TimeSpan PendTimeout = TimeSpan.FromMinutes(1);
        private readonly EkaStruct _ekaStruct;

        private readonly IRequestCompleteCallback _requestCompleteCallback;
        private readonly UIStatisticsHandler _uiStatisticsSender;
        /// <summary>
        /// Holds the one-time result; every IsRequestResultSet check and RequestResult read depends
        /// on its completion.
        /// </summary>
        private readonly TaskCompletionSource<RequestResult> _taskCompletionSource = new TaskCompletionSource<RequestResult>();
        private readonly TaskDescriptor _taskDescriptor;
        private readonly AutoResetEvent _requestResultSetEvent = new AutoResetEvent(false);
    }
}
