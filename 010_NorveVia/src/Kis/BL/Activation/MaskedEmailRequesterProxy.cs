/*
 * Looks up a masked email by activation code through UcpRequesterProxyBase, which is configured
 * with a request delay and a timeout. The proxy passes itself to the requester as the callback.
 * Results and failures therefore come back through its explicit interface methods before they
 * reach the original callback.
 */
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.NativeInterop.Eka.Bl.Activation;
using NorveVia.Platform.NativeInterop.Eka.Ucp;
using NorveVia.UI.Framework.Exceptions;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Kis.BL.Activation;

internal sealed class MaskedEmailRequesterProxy : UcpRequesterProxyBase, IUcpAccountMaskedEmailCallback
{
    private readonly IUcpAccountRequests _requester;
    private readonly IUcpAccountMaskedEmailCallback _originalCallback;
    private readonly string _activationCode;

    public MaskedEmailRequesterProxy(IUcpAccountRequests requester, string activationCode, IUcpAccountMaskedEmailCallback callback,
        TimeSpan requestDelay, TimeSpan timeout)
        : base(requestDelay, timeout)
    {
        _requester = Guard.EnsureArgumentIsNotNull(requester);
        _activationCode = Guard.EnsureArgumentIsNotNullOrEmpty(activationCode);
        _originalCallback = Guard.EnsureArgumentIsNotNull(callback);
    }

    public ResultCode PerformRequest(out ICancellable cancellable)
    {
        var result = PerformFirstRequest();
        // The proxy itself is the cancellation handle, and it is handed out only when the first
        // request returns sOk.
        cancellable = result == ResultCode.sOk ? this : null;

        return result;
    }

    bool IUcpAccountMaskedEmailCallback.OnResult(string maskedEmail)
    {
        // After cancellation the result is dropped and reported as handled by returning true, so
        // the original callback never sees it.
        if (ClearAndCheckCancelled())
        {
            return true;
        }

        return _originalCallback.OnResult(maskedEmail);
    }

    bool IUcpAccountMaskedEmailCallback.OnFailure(int result)
    {
        // ProcessFailure receives the raw code together with a delegate that forwards that code to
        // the original callback's OnFailure.
        return ProcessFailure(result, () => ReportFailToClient(result));
    }

    protected override ResultCode PerformRequestImpl(out ICancellable cancellable)
    {
        return _requester.GetMaskedEmailByCode(_activationCode, this, out cancellable);
    }

    /// <summary>
    /// Casts the raw int to UcpResultCode and matches it against the not-found values.
    /// </summary>
    protected override bool IsUserNotFound(int result)
    {
        return (UcpResultCode)result
            is UcpResultCode.NotFound
            or UcpResultCode.UserNotFound
            or UcpResultCode.DeviceNotFound
            or UcpResultCode.UserNotFound;
    }

    protected override bool ReportFailToClient(int result)
    {
        return _originalCallback.OnFailure(result);
    }
}
