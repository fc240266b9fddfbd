/*
 * Keeps a cached list of the user's connected devices and refreshes it from a device manager in
 * the background. A refresh first resolves and caches this machine's hardware ID and a device
 * manager. It then starts an asynchronous user-devices request whose callback, built by the
 * injected factory, completes a task with view models. Concurrent refresh requests share one
 * in-flight task held in an interlocked slot, and that slot is cleared when the task ends. A
 * successful result replaces ConnectedDevices and raises ConnectedDevicesUpdated, while failures
 * reach callers with any UCP error code attached to the exception data.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Bl;
using NorveVia.Platform.NativeInterop.Eka.Ucp;
using NorveVia.Platform.NativeInterop.Eka.Ucp.Facade;
using NorveVia.Platform.NativeInterop.Eka.Ucp.Management;
using NorveVia.UI.Core.Shared.Ucp;
using NorveVia.UI.Framework.Extensions.Exceptions;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Services;
using NorveVia.Kis.UI.Licensing.ViewModel.ConnectedDevices;

namespace  NorveVia.Kis.UI.Licensing.Services
{
    public sealed class ConnectedDevicesService 
    {
        private static readonly ComponentTracer _tracer = ComponentTracer.Get("ConnectedDevicesService");

        /// <summary>
        /// Key under which the UCP error code of a failed refresh is stored in the Exception.Data
        /// of the task returned by RefreshConnectedDevices.
        /// </summary>
        public const string ErrorCode = "ErrorCode";

        /// <summary>
        /// Null while no refresh runs; otherwise the task that every concurrent caller of
        /// RefreshConnectedDevices receives.
        /// </summary>
        private Task<ConnectedDeviceViewModel[]> _refreshInProgressTask; // Guarded by interlock
        
        /// <summary>
        /// Cached after the first successful lookup; a failed lookup leaves it null, so the next
        /// refresh tries again.
        /// </summary>
        private string _currentHardwareId;

        /// <summary>
        /// Created on first use from the UCP client and reused afterwards; a failed creation is
        /// retried on the next refresh.
        /// </summary>
        private IDeviceManager _deviceManager;

        private readonly IHardwareIdProvider _hardwareIdProvider;
        private readonly IDeviceManagerFactory _deviceManagerFactory;
        private readonly IUcpClient _ucpClient;
        private readonly Func<TaskCompletionSource<ConnectedDeviceViewModel[]>, string, GetUserDevicesCallback> _getUserDevicesCallbackFactory;

        public ConnectedDevicesService(
            IHardwareIdProvider hardwareIdProvider,
            IDeviceManagerFactory deviceManagerFactory,
            IUcpClient ucpClient,
            Func<TaskCompletionSource<ConnectedDeviceViewModel[]>, string, GetUserDevicesCallback> getUserDevicesCallbackFactory)
        {
            _hardwareIdProvider = hardwareIdProvider.EnsureArgumentIsNotNull();
            _deviceManagerFactory = deviceManagerFactory.EnsureArgumentIsNotNull();
            _ucpClient = ucpClient.EnsureArgumentIsNotNull();
            _getUserDevicesCallbackFactory = getUserDevicesCallbackFactory.EnsureArgumentIsNotNull();
            
            // Starts the first refresh without waiting; its outcome is only traced, so a failure
            // here does not make construction throw.
            TryRefreshConnectedDevices();
        }

        /// <summary>
        /// Starts with a no-op handler so OnConnectedDevicesUpdated can invoke it without a null
        /// check.
        /// </summary>
        public event EventHandler ConnectedDevicesUpdated = EmptyDelegate.For<EventHandler>();

        /// <summary>
        /// Replaced only by a successful refresh; a failed or cancelled refresh keeps the previous
        /// array, which stays empty until the first success.
        /// </summary>
        public ConnectedDeviceViewModel[] ConnectedDevices { get; private set; } = Array.Empty<ConnectedDeviceViewModel>();

        /// <summary>
        /// If a refresh is already running, the same task is returned, so two calls made during one
        /// request both complete with the same array or the same exception.
        /// </summary>
        public Task<ConnectedDeviceViewModel[]> RefreshConnectedDevices()
        {
            var taskCompletion = new TaskCompletionSource<ConnectedDeviceViewModel[]>();

            // Tricky: task was obtained from TaskCompletionSource above is passed to Interlocked.CompareExchange.
            // If comparand equals current value (InterlockedExchange assigns value and returns old one),
            // CompareExchange returns comparand.
            var refreshTask = Interlocked.CompareExchange(ref _refreshInProgressTask, taskCompletion.Task, default);
            // Non-null means another caller installed its task first; the TaskCompletionSource
            // created here is dropped unused.
            if (refreshTask is object)
            {
                _tracer.TraceMethodInfo("Call already in progress, return active task instead of a new");
                return refreshTask;
            }

            // Frees the slot once the shared task completes in any state, so the next call starts
            // a new request; the assert checks that the slot still held this task.
            taskCompletion.Task.ContinueWith(_ =>
            {
                Guard.Assert(Interlocked.Exchange(ref _refreshInProgressTask, default) == taskCompletion.Task);
            });

            // Copies the outcome of the background work into the shared task, translating faults
            // on the way.
            StartRefreshConnectedDevices().ContinueWith(t =>
            {
                switch (t.Status)
                {
                    case TaskStatus.RanToCompletion:
                        taskCompletion.SetResult(t.Result);
                        break;
                    case TaskStatus.Canceled:
                        taskCompletion.SetCanceled();
                        break;
                    case TaskStatus.Faulted:
                        var exception = t.Exception.EnsureArgumentIsNotNull();
                        var innerException = exception.InnerException.EnsureArgumentIsNotNull();

                        // A failure can be nested several levels deep, because exceptions thrown
                        // inside Task.Run, read through the callback task's Result, and raised by
                        // a continuation are each wrapped in AggregateException, so the innermost
                        // one is taken.
                        while (innerException.InnerException is object)
                        {
                            innerException = innerException.InnerException;
                        }

                        // A UCP failure is replaced by a generic exception that carries only its
                        // error code under ErrorCode; any other exception is passed on as the
                        // first inner exception of the aggregate.
                        if (innerException is UcpOperationFailedException ucpException)
                        {
                            var newException = new Exception("Failed to get user devices");
                            newException.Data.Add(ErrorCode, ucpException.ErrorCode);
                            taskCompletion.SetException(newException);
                        }
                        else
                        {
                            taskCompletion.SetException(exception.InnerExceptions.First());
                        }
                        break;
                }
            });

            return taskCompletion.Task;
        }

        /// <summary>
        /// The returned task is the logging continuation, so a faulted refresh is traced and
        /// suppressed there instead of faulting the task given to the caller.
        /// </summary>
        public Task TryRefreshConnectedDevices()
        {
            return RefreshConnectedDevices().ContinueWith(LogState);

            void LogState(Task<ConnectedDeviceViewModel[]> t)
            {
                var operation = "Connected devices refresh";
                switch (t.Status)
                {
                    case TaskStatus.RanToCompletion:
                        _tracer.TraceInformation($"{operation} finished successfully");
                        break;
                    case TaskStatus.Canceled:
                        _tracer.TraceInformation($"{operation} cancelled");
                        break;
                    case TaskStatus.Faulted:
                        var exception = t.Exception.EnsureArgumentIsNotNull();
                        _tracer.TraceInformation($"{operation} failed");
                        exception.TraceExceptionSuppressed();
                        break;
                }
            }
        }

        private void OnConnectedDevicesUpdated()
        {
            _tracer.TraceInformation("Firing ConnectedDevicesUpdated event");
            ConnectedDevicesUpdated(this, EventArgs.Empty);
        }

        /// <summary>
        /// Task.Run unwraps the inner continuation, so the returned task ends only after the
        /// callback has reported a result, not when GetUserDevicesAsync returns.
        /// </summary>
        private Task<ConnectedDeviceViewModel[]> StartRefreshConnectedDevices()
        {
            return Task.Run(() =>
            {
                // A missing hardware ID or device manager is reported as a UCP failure, so callers
                // see an ErrorCode just as for any other failed request.
                if (!TryGetCurrentHardwareId(out var currentHardwareId) ||
                    !TryGetDeviceManager(out var deviceManager))
                {
                    throw new UcpOperationFailedException(UcpResultCode.UCP_RESULT_ASYNCHRONOUS_OPERATION_FAILED);
                }

                var callbackTaskCompletionSource = new TaskCompletionSource<ConnectedDeviceViewModel[]>();

                IAsyncOperationController operationController = default;
                // The callback gets both the completion source and this machine's hardware ID; the
                // device list arrives only when the callback completes that source.
                var resultCode = deviceManager.GetUserDevicesAsync(_getUserDevicesCallbackFactory(callbackTaskCompletionSource, currentHardwareId), out operationController);
                // A non-success code ends the refresh at once with a UCP error code instead of
                // waiting on the callback's task.
                if (resultCode != ResultCode.sOk)
                {
                    _tracer.TraceWarning($"Failed to get user devices with result code: {resultCode}");
                    throw new UcpOperationFailedException(UcpResultCode.UCP_RESULT_FAILED_DURING_DATABASE_OPERATION);
                }

                return callbackTaskCompletionSource.Task.ContinueWith(t =>
                {
                    // Only a successful callback updates the cached list and raises the event,
                    // which runs on this continuation's thread rather than the caller's; for a
                    // failed or cancelled callback, reading Result rethrows and faults the
                    // refresh.
                    if (t.IsCompletedSuccessfully)
                    {
                        _tracer.TraceInformation("List of connected devices successfully updated");
                        ConnectedDevices = t.Result;

                        OnConnectedDevicesUpdated();
                    }

                    return t.Result;
                });
            });
        }
        
        /// <summary>
        /// Number of devices from the last successful refresh; 0 before the first one.
        /// </summary>
        public int Count => ConnectedDevices.Length;

        /// <summary>
        /// Returns the cached ID or fetches it; the guard rejects a blank ID instead of caching it.
        /// </summary>
        private bool TryGetCurrentHardwareId([System.Diagnostics.CodeAnalysis.NotNullWhen(returnValue: true)] out string? currentHardwareId)
        {
            currentHardwareId = _currentHardwareId;
            if (currentHardwareId is null)
            {
                var resultCode = _hardwareIdProvider.GetHardwareId(out var hardwareId);
                if (resultCode != ResultCode.sOk)
                {
                    _tracer.TraceWarning($"Failed to get hardwareId. Return code: {resultCode}.");
                    return false;
                }

                _currentHardwareId = currentHardwareId = hardwareId.EnsureArgumentIsNotNullOrWhiteSpace();

                _tracer.TraceInformation($"Current hardwareId = {_currentHardwareId}");
            }

            return true;
        }

        private bool TryGetDeviceManager([System.Diagnostics.CodeAnalysis.NotNullWhen(returnValue: true)] out IDeviceManager? deviceManager)
        {
            deviceManager = _deviceManager;            
            if(deviceManager is null)
            {
                var resultCode = _deviceManagerFactory.CreateDeviceManager(_ucpClient, out var manager);
                if (resultCode != ResultCode.sOk)
                {
                    _tracer.TraceWarning($"Failed to create {nameof(IDeviceManager)}. Return code: {resultCode}.");
                    return false;
                }

                _deviceManager = deviceManager = manager.EnsureArgumentIsNotNull();
            }

            return true;
        }
    }
}
