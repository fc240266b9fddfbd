/*
 * Binds a license to the active UCP account by sending its activation code, then moves the
 * scenario to Done, DoneWithSignature or DoneWithMaskedEmail depending on the reply.
 * StartRequestImpl issues the request with this object as the callback and keeps the returned
 * handle, so OnCancelled can abort it. The completion callback clears that handle and any
 * remembered error before choosing the next step. The error callback records the failing code on
 * the license reference, so the same code coming back on a later pass is reported instead of being
 * routed again. LicenseReference must be assigned before the request starts, because its getter
 * guards against null.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using NorveVia.Kis.BL.Common;
using NorveVia.Kis.BL.Contracts;
using NorveVia.Kis.BL.Contracts.HybridLicensing;
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.Platform.NativeInterop.Eka.Ucp;
using NorveVia.Platform.NativeInterop.Eka.Ucp.Licensing;
using NorveVia.UI.Framework.Eka.Optional;
using NorveVia.UI.Framework.Guards;
using AddLicenseByActivationCode = NorveVia.Platform.NativeInterop.Eka.Ucp.Licensing.AddLicenseByActivationCode;

namespace NorveVia.Kis.BL.Activation.Steps;

/// <summary>
/// Base class for steps that bind an unbound license to the active UCP account.
/// </summary>
/// <typeparam name="T"> A license reference type exposing <see cref="ILicenseReference"/> binding members. </typeparam>
abstract class BaseLicenseToUcpAccountStep<T> : BaseUcpRequestStep,
    IAddLicenseByActivationCodeCallback, IScenarioStep<T>
    where T : class, ILicenseReference
{
    protected override BrinenoAgreementType AgreementType => BrinenoAgreementType.Pbam;

    // ReSharper disable once MemberCanBePrivate.Global
    protected T LicenseReference { get => Guard.EnsureIsNotNull(_licenseReference);
        set => _licenseReference = value; }

    protected sealed override ResultCode StartRequestImpl()
    {
        Trace.TraceInformation($"Adding license to UCP account {LicenseReference}");
        return LicenseReference.AddLicenseByActivationCode(Services, this, out _cancellable);
    }

    protected virtual void ProcessAddLicenseByActivationCodeError(int result,
        AddLicenseByActivationCode.RequestError info)
    {
        // A stored code equal to the new one means this error already came back once. For example,
        // stored 5 and result 5 reports at once, while stored null or stored 7 falls through and
        // records 5.
        var already = LicenseReference.BindLicenseToUcpAccountError;
        if (already is not null && already == result)
            // Recursion detected
        {
            Trace.TraceInformation("Possible bind license to UCP account cycle detected, displaying error");
            ReportError(result);
            return;
        }

        LicenseReference.BindLicenseToUcpAccountError = result;
        // The email is null whenever the error info itself is null.
        var maskedEmail = info?.LicenseOwnerMaskedEmail;
        switch ((UcpResultCode)result)
        {
            // An already registered code counts as success and continues through Done.
            case UcpResultCode.ActivationAlreadyRegistered:
                Trace.TraceInformation("Activation code already added to UCP account");

                Controller.ExecuteStep(Done, LicenseReference);
                break;
            case UcpResultCode.UCP_ERROR_NO_REQUIRED_PRODUCT_FOR_SUBACCOUNT:
                // A preinstalled license on an adult account is treated as already bound to the
                // master account. Any other license with an owner email goes to
                // DoneWithMaskedEmail. Without an email the code is reported as an error.
                if (!string.IsNullOrEmpty(maskedEmail) && IsPreinstalledLicenseForUcpSubaccount())
                {
                    Trace.TraceInformation($"Activation code seems to be already added " +
                        $"to master UCP account {maskedEmail}");
                    Controller.ExecuteStep(Done, LicenseReference);
                }
                else if (!string.IsNullOrEmpty(maskedEmail))
                {
                    Trace.TraceInformation($"Activation code belongs to other UCP account {maskedEmail}");
                    Controller.ExecuteStep(DoneWithMaskedEmail, (LicenseReference, maskedEmail));
                }
                else
                {
                    ReportError(result);
                }
                break;
            // This continues through Done, while the error code stays recorded on the license
            // reference.
            case UcpResultCode.UCP_ERROR_ONLY_TRIAL_OR_FREE_BINDING_SUPPORTED:
                Trace.TraceInformation("License is trial or free, user signature must be asked");
                Controller.ExecuteStep(Done, LicenseReference);
                break;
            default:
                ReportError(result);
                break;
        }
    }

    private void ActivationCodeAdded(AddLicenseByActivationCodeResult info)
    {
        // A non-empty binding is stored as the activation signature. The assert requires that
        // storing it succeeds before DoneWithSignature runs.
        if (!string.IsNullOrEmpty(info.Binding))
        {
            Trace.TraceInformation("Activation code added and binding signature received");
            var isActivationSignatureSet = LicenseReference.SetActivationSignature(Option.Some(info.Binding));
            Guard.Assert(isActivationSignatureSet, "Activation signature must be set");
            Controller.ExecuteStep(DoneWithSignature, LicenseReference);
        }
        else
        {
            Controller.ExecuteStep(Done, LicenseReference);
        }
    }

    /// <summary>
    /// Returns true only when the activation string source can be read, is PreInstalled, and the
    /// current account info is of the adult type.
    /// </summary>
    private bool IsPreinstalledLicenseForUcpSubaccount()
    {
        if (LicenseReference.GetActivationStringSource(out var activationStringSource) &&
            activationStringSource is ActivationStringSource.PreInstalled)
        {
            var info = Services.UcpAccountInfoProvider.GetAccountInfo();
            return info.Type is UcpAccountProfileInfo.UCP_ADULT_ACCOUNT;
        }

        return false;
    }

    public required IScenarioStep<T> Done { get; set; }

    public required IScenarioStep<T> DoneWithSignature { get; set; }

    public required IScenarioStep<(T, string)> DoneWithMaskedEmail { get; set; }

    [DotSecondaryBranch]
    public IScenarioStep<T> SwitchUser { get; set; }

    public abstract void Execute(T licenseReference);

    public override void OnCancelled()
    {
        // Aborts any request still in flight before the base cancellation runs.
        Cancel(ref _cancellable);
        base.OnCancelled();
    }

    bool IAddLicenseByActivationCodeCallback.OnRequestAddLicenseByActivationCodeComplete(
        AddLicenseByActivationCodeResult info)
    {
        // The handle is cleared because the request is no longer pending. Clearing the remembered
        // error lets a later bind attempt fail with the same code without being taken for a cycle.
        _cancellable = null;
        LicenseReference.BindLicenseToUcpAccountError = null;
        ActivationCodeAdded(info);
        return true;
    }

    bool IAddLicenseByActivationCodeCallback.OnRequestAddLicenseByActivationCodeError(int result,
        AddLicenseByActivationCode.RequestError info)
    {
        _cancellable = null;
        ProcessAddLicenseByActivationCodeError(result, info);
        return true;
    }

    private IAsyncOperationController? _cancellable;
    private T? _licenseReference;
}
