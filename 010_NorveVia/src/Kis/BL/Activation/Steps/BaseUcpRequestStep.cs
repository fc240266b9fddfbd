/*
 * Runs one network request to the UCP service as a scenario step and reports its outcome as a
 * hybrid licensing state. StartRequestWithoutAgreement reports the requesting state, calls the
 * subclass's StartRequestImpl, and then either raises OnRequestStarted or routes the failure code
 * through ReportError. ReportError stores the code in ErrorCode, which the authentication-failed
 * handler later returns from GetResult. The two handler interfaces map user choices (retry, switch
 * user, enter an activation code) onto abstract and virtual members that subclasses fill in.
 */
using System;
using NorveVia.Kis.BL.Contracts;
using NorveVia.Kis.BL.Contracts.HybridLicensing;
using NorveVia.Kis.BL.Contracts.HybridLicensing.Handlers;
using NorveVia.Kis.BL.Contracts.Log;
using NorveVia.Kis.BL.Contracts.Metrics;
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.NativeInterop.Eka.Ucp;
using NorveVia.Platform.NativeInterop.Eka.Ucp.Licensing;
using NorveVia.UI.Framework.Log;
using Utils = NorveVia.Kis.BL.Common.Utils;

namespace NorveVia.Kis.BL.Activation.Steps;

internal abstract class BaseUcpRequestStep : BaseBrinenoAgreementRequestStep, IHybridActivationAuthenticationFailedHandler, IHybridActivationAuthenticationRetryHandler
{
    protected abstract ResultCode StartRequestImpl();
    protected abstract bool ChangeUser();
    protected abstract bool SwitchToEnterActivationCode();
    protected virtual HybridLicensingState? RequestingState => HybridLicensingState.NetworkRequest;
    protected virtual HybridLicensingState ErrorState => HybridLicensingState.ConnectivityFail;
    protected virtual HybridLicensingState RecoverableErrorState => HybridLicensingState.Overloaded;
    protected int ErrorCode { get; private set; }

    protected event Action OnRequestStarted;

    protected void StartRequest() => StartRequest(true);

    protected virtual void RetryRequest() => StartRequest();

    protected virtual void ReportError(int result)
    {
        // The code is logged in hexadecimal. It is kept in ErrorCode so the failed-authentication
        // handler can hand it back through GetResult.
        Trace.TraceError($"Failed to process UCP request from step {GetType().Name}: {result:X}");
        ErrorCode = result;
        // Codes that Utils.IsRecoverableError accepts map to RecoverableErrorState (Overloaded by
        // default). Every other code maps to ErrorState (ConnectivityFail by default).
        var state = Utils.IsRecoverableError(result) ? RecoverableErrorState : ErrorState;
        ReportState(state, this);
    }

    protected sealed override void StartRequestWithoutAgreement()
    {
        // Subclasses that return null from RequestingState skip this state report and go straight
        // to the request.
        if (RequestingState != null)
        {
            ReportState(RequestingState.Value, this);
        }

        var result = StartRequestImpl();
        // On failure OnRequestStarted is not raised, so its subscribers only run after a request
        // has started successfully.
        if (result != ResultCode.sOk)
        {
            ReportError(result.ConvertEnumToResult());
            return;
        }

        OnRequestStarted?.Invoke();
    }

    #region implement IHybridActivationAuthenticationFailedHandler

    int IHybridActivationAuthenticationFailedHandler.GetResult() => ErrorCode;

    bool IHybridActivationAuthenticationFailedHandler.SwitchUser() => ChangeUser();

    bool IHybridActivationAuthenticationFailedHandler.SwitchEnterActivationCode() => SwitchToEnterActivationCode();

    #endregion

    #region implement IHybridActivationAuthenticationRetryHandler

    /// <summary>
    /// RetryRequest restarts the request by default. This method reports true whatever the new
    /// request's outcome turns out to be.
    /// </summary>
    bool IHybridActivationAuthenticationRetryHandler.Retry()
    {
        RetryRequest();
        return true;
    }

    bool IHybridActivationAuthenticationRetryHandler.SwitchUser() => ChangeUser();

    #endregion
}
