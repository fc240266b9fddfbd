/*
 * Silently attaches a resolved license to the connected UCP account by its activation code.
 * Execute skips the request and moves straight to Continue when UCP is not connected or when an
 * agreement acceptance is still required. Otherwise it stores the reference and starts an
 * asynchronous request with this object as the callback. Both the success callback and the error
 * callback clear the request handle and pass the stored reference on. Success, error and a failed
 * start therefore all lead to the same Continue step; only cancellation leaves the flow without
 * it.
 */
using NorveVia.BL.Contracts;
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.NativeInterop.Eka.Ucp.Facade;
using NorveVia.Platform.NativeInterop.Eka.Ucp.Licensing;
using NorveVia.UI.Framework.Eka.NativeServices;
using NorveVia.UI.Framework.Extensions.Strings;
using NorveVia.UI.Framework.Guards;

using NorveVia.Kis.BL.Common;
using NorveVia.Kis.BL.Contracts;
using AddLicenseByActivationCode = NorveVia.Platform.NativeInterop.Eka.Ucp.Licensing.AddLicenseByActivationCode;

namespace NorveVia.Kis.BL.Activation.Steps;

internal sealed class SilentBindLicenseToUcpAccountStep : ScenarioStepBase, IScenarioStep<IResolvedLicenseReference>,
                                                          IAddLicenseByActivationCodeCallback
{
    /// <summary>
    /// Starts as a none placeholder and is replaced only once Execute passes both checks, so the
    /// callbacks report the reference the request was made for.
    /// </summary>
    private IResolvedLicenseReference _licenseReference = new NoneLicenseReference();
    /// <summary>
    /// Handle of the running request, set by StartRequest through its out parameter and cleared by
    /// each callback once the request ends.
    /// </summary>
    private IAsyncOperationController? _cancellable;

    public required IScenarioStep<IResolvedLicenseReference> Continue { get; set; }

    public void Execute(IResolvedLicenseReference licenseReference)
    {
        Guard.ArgumentIsNotNull(licenseReference);

        if (!Services.IsConnectedToUcp())
        {
            Trace.TraceWarning("Should be connected to ucp");
            Controller.ExecuteStep(Continue, licenseReference);

            return;
        }

        // The license's agreement type is checked together with the acceptance info kept in the
        // execution context, which may be null.
        if (Services.IsMyKAgreementAcceptanceRequired(Utils.GetAgreementType(licenseReference), ExecutionContext.BrinenoAcceptanceInfo?.AgreementType))
        {
            Trace.TraceWarning($"Agreement required: {Utils.GetAgreementType(licenseReference)}. Do not store code to profile");
            Controller.ExecuteStep(Continue, licenseReference);

            return;
        }

        // Stored before the request starts because the callbacks read it.
        _licenseReference = licenseReference;

        ResultCode r = StartRequest();
        // A failed start leaves the flow with this step, which continues with the unchanged
        // reference.
        if (r != ResultCode.sOk)
        {
            Trace.TraceError($"Can not start add license by activation code: {r}");
            Controller.ExecuteStep(Continue, _licenseReference);
        }
    }

    public override void OnCancelled()
    {
        // Cancels the pending request, if any, before the base cancellation handling runs.
        Cancel(ref _cancellable);
        base.OnCancelled();
    }

    bool IAddLicenseByActivationCodeCallback.OnRequestAddLicenseByActivationCodeComplete(AddLicenseByActivationCodeResult info)
    {
        Trace.TraceInformation("License successfully added");
        _cancellable = null;

        Controller.ExecuteStep(Continue, _licenseReference);

        return true;
    }

    bool IAddLicenseByActivationCodeCallback.OnRequestAddLicenseByActivationCodeError(int result, AddLicenseByActivationCode.RequestError info)
    {
        Trace.TraceInformation($"License can not be added. Error - {result}");
        _cancellable = null;

        Controller.ExecuteStep(Continue, _licenseReference);

        return true;
    }

    private ResultCode StartRequest()
    {
        Trace.TraceInformation($"Adding license to UCP account {_licenseReference.LicenseInfo}");
        return _licenseReference.AddLicenseByActivationCode(Services, this, out _cancellable);
    }
}
