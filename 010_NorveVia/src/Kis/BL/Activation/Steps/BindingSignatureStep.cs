/*
 * Asks the UCP service for a signed binding for an account-based license, then continues
 * activation with that signature. Licenses that are not account-based skip the request and go
 * straight to Activate. The request runs asynchronously with this object as its callback. The
 * pending operation is kept in _cancellable so cancelling the step can stop it, and the completion
 * callback routes to NotFound, OwnedByOtherUser, Activate or the shared error reporting according
 * to the UCP result code.
 */
using NorveVia.Kis.BL.Common;
using NorveVia.Kis.BL.Contracts;
using NorveVia.Kis.BL.Contracts.HybridLicensing;
using NorveVia.Kis.BL.Contracts.Log;
using NorveVia.Kis.BL.Contracts.Metrics;
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.Platform.NativeInterop.Eka.Ucp;
using NorveVia.Platform.NativeInterop.Eka.Ucp.Facade;
using NorveVia.Platform.NativeInterop.Eka.Ucp.Licensing;
using NorveVia.UI.Framework.Eka.Optional;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;

namespace NorveVia.Kis.BL.Activation.Steps;

internal sealed class BindingSignatureStep : BaseUcpRequestStep, IScenarioStep<IResolvedLicenseReference>, IUserLicenseSignedBindingCallback
{
    [DotSecondaryBranch]
    public required IScenarioStep<IResolvedLicenseReference> SwitchUser { get; set; }
    public required IScenarioStep<IResolvedLicenseReference> Activate { get; set; }
    public required IScenarioStep<IResolvedLicenseReference> NotFound { get; set; }
    public required IScenarioStep<(IResolvedLicenseReference, string)> OwnedByOtherUser { get; set; }
    public required IScenarioStep EnterActivationCode {get; set;}
    /// <summary>
    /// Starts as a NoneLicenseReference rather than null, so the license reference is never null
    /// before Execute runs.
    /// </summary>
    private IResolvedLicenseReference _licenseReference = new NoneLicenseReference();
    private IAsyncOperationController _cancellable;

    public override void OnCancelled()
    {
        // The pending signature request is cancelled before the base cancellation runs.
        Cancel(ref _cancellable);
        base.OnCancelled();
    }

    public void Execute(IResolvedLicenseReference licenseReference)
    {
        Guard.ArgumentIsNotNull(licenseReference);
        _licenseReference = licenseReference;
        if (_licenseReference.LicenseInfo.KeyInfo.IsAccountBased)
        {
            StartRequest();
            return;
        }

        Trace.TraceInformation("License is not account based, skip binding signature request");
        Controller.ExecuteStep(Activate, _licenseReference);
    }

    #region Implements BaseUcpRequestStep

    /// <summary>
    /// While the request is pending the screen shows WaitingUserConfirmation instead of the default
    /// NetworkRequest.
    /// </summary>
    protected override HybridLicensingState? RequestingState => HybridLicensingState.WaitingUserConfirmation;
    protected override BrinenoAgreementType AgreementType => BrinenoAgreementType.WithoutUi;

    protected override ResultCode StartRequestImpl()
    {
        Trace.TraceInformation($"Requesting binding signature for {_licenseReference}");
        // This step is passed as the callback. The operation handle is captured so OnCancelled can
        // cancel it.
        return _licenseReference.GetSignedBinding(Services, this, out _cancellable);
    }

    protected override bool ChangeUser() => SwitchToWaitingUserState(() => Controller.ExecuteStep(SwitchUser, _licenseReference));

    protected override bool SwitchToEnterActivationCode()
    {
        Controller.ExecuteStep(EnterActivationCode);
        return true;
    }

    #endregion

    private void ActivateWithSignature(string signature)
    {
        Trace.TraceInformation("Binding signature received");
        // The signature is wrapped in an Option taken from the reference. The assert treats a
        // failed set as a broken invariant instead of a path the user can take.
        var isActivationSignatureSet = _licenseReference.SetActivationSignature(Option.FromReference(signature));
        Guard.Assert(isActivationSignatureSet, "Activation signature must be set.");
        Controller.ExecuteStep(Activate, _licenseReference);
    }

    #region Implements IUserLicenseSignedBindingCallback

    bool IUserLicenseSignedBindingCallback.OnRequestUserLicenseSignedBindingComplete(int result, UserLicenseSignedBindingResult info)
    {
        // The operation is finished at this point, so the handle is dropped and a later cancel has
        // nothing to act on.
        _cancellable = null;
        switch ((UcpResultCode)result)
        {
            // A missing owner and a banned account both lead to the same NotFound step.
            case UcpResultCode.NotFound:
            case UcpResultCode.UcpE_Banned:
                Trace.TraceInformation("License owner is undefined");
                Controller.ExecuteStep(NotFound, _licenseReference);
                break;
            case UcpResultCode.LicenseOwnerIsAnotherUser:
                // The masked owner email is passed along with the license so the next step can
                // show who owns it.
                var email = info.LicenseOwnerMaskedEmail.Value;
                Trace.TraceInformation($"License is owned by other user ({result:X}): {email}");
                Controller.ExecuteStep(OwnedByOtherUser, (_licenseReference, email));
                break;
            case UcpResultCode.Success:
                ActivateWithSignature(info.Binding);
                break;
            default:
                // Any other code goes through ReportError. That stores the code and picks the
                // recoverable or the plain error state.
                ReportError(result);
                break;
        }

        // True is returned for every result code, including errors.
        return true;
    }

    #endregion
}
