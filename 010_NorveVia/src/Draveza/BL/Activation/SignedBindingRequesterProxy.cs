/*
 * Wraps a signed-binding license request so that failures meaning the user or license owner is not
 * known yet are retried rather than reported at once. The proxy hands itself to the wrapped
 * requester as the callback. It forwards successes to the caller's callback unless the operation
 * was cancelled, and sends failures through the base class retry logic. Cancelling the returned
 * controller reaches the base Cancel.
 */
using System;
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.NativeInterop.Eka.Ucp;
using NorveVia.Platform.NativeInterop.Eka.Ucp.Licensing;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Kis.BL.Activation;

sealed class SignedBindingRequesterProxy : 
    UcpRequesterProxyBase, 
    IUserLicenseSignedBindingCallback,
    IAsyncOperationController,
    IDisposable
{
    private readonly IUserLicenseSignedBindingRequester _requester;
    private readonly IUserLicenseSignedBindingCallback _originalCallback;
    private readonly UserLicenseSignedBindingParams _param;

    public SignedBindingRequesterProxy(
        IUserLicenseSignedBindingRequester requester,
        UserLicenseSignedBindingParams param,
        IUserLicenseSignedBindingCallback callback,
        TimeSpan requestDelay,
        TimeSpan timeout)
        : base(requestDelay, timeout)
    {
        _requester = requester.EnsureArgumentIsNotNull();
        _param = param.EnsureArgumentIsNotNull();
        _originalCallback = callback.EnsureArgumentIsNotNull();
    }

    public ResultCode PerformRequest(out IAsyncOperationController cancellable)
    {
        var result = PerformFirstRequest();
        // Only a first request that was accepted yields this proxy as the controller. On failure
        // the caller gets a no-op controller, so cancelling it touches no retry state.
        cancellable = result == ResultCode.sOk ? this : new DummyController();
        return result;
    }

    /// <summary>
    /// Returned when the first request fails. Wait reports false, TimedWait true, and Cancel
    /// succeeds without doing anything.
    /// </summary>
    private sealed class DummyController : EkaLikeObject, IAsyncOperationController
    {
        public void Dispose()
        {
        }

        public bool Wait()
        {
            return false;
        }

        public bool TimedWait(uint timeout)
        {
            return true;
        }

        public ResultCode Cancel()
        {
            return ResultCode.sOk;
        }
    }


    /// <summary>
    /// Adapts the wrapped requester's controller to ICancellable so the base class can cancel the
    /// request in flight.
    /// </summary>
    private sealed class AsyncOperationControllerCancellable : EkaLikeObject, ICancellable
    {
        private readonly IAsyncOperationController _asyncOperationController;

        public AsyncOperationControllerCancellable(IAsyncOperationController operationController)
        {
            operationController.ArgumentIsNotNull();
            _asyncOperationController = operationController;
        }

        public ResultCode Cancel()
        {
            return _asyncOperationController.Cancel();
        }
    }


    bool IUserLicenseSignedBindingCallback.OnRequestUserLicenseSignedBindingComplete(int result, UserLicenseSignedBindingResult info)
    {
        if ((ResultCode)result == ResultCode.sOk)
        {
            // A success still clears any retry timer. If Cancel ran first, the result is swallowed
            // and the caller's callback is not invoked.
            if (ClearAndCheckCancelled())
                return true;

            return _originalCallback.OnRequestUserLicenseSignedBindingComplete(result, info);
        }

        // Failures may be retried instead of forwarded. The lambda runs only when the base decides
        // to report, and it passes the real info object.
        return ProcessFailure(result, () => _originalCallback.OnRequestUserLicenseSignedBindingComplete(result, info));
    }

    public void Dispose()
    {
    }

    bool IAsyncOperationController.Wait()
    {
        return false;
    }

    bool IAsyncOperationController.TimedWait(uint timeout)
    {
        return true;
    }

    protected override ResultCode PerformRequestImpl(out ICancellable cancellable)
    {
        // Passing this proxy as the callback means every completion, including those of retries,
        // comes back through the handler above.
        var result = _requester.PerformRequest(_param, this, out var controller);
        cancellable = new AsyncOperationControllerCancellable(controller);
        return result;
    }

    protected override bool IsUserNotFound(int result)
    {
        return (UcpResultCode)result switch
        {
            UcpResultCode.UserNotFound => true,
            UcpResultCode.LicenseOwnerIsUndefined => true,
            _ => false
        };
    }

    protected override bool ReportFailToClient(int result)
    {
        // Used when a resubmission is rejected. The caller receives the error code with an empty
        // result object.
        return _originalCallback.OnRequestUserLicenseSignedBindingComplete(result, new UserLicenseSignedBindingResult());
    }
}
