/*
 * Checks an entered activation code against the license already in use before activating it. A
 * matching code gives a fixed error code to the reference's fallback action, or reports a
 * cancelled state with this step as recoverable-error handler. A different code is passed on to
 * the Activate step. Every recovery choice the handler offers leads back to code entry.
 */
using NorveVia.Kis.BL.Common;
using NorveVia.Kis.BL.Contracts;
using NorveVia.Kis.BL.Contracts.HybridLicensing;
using NorveVia.Kis.BL.Contracts.HybridLicensing.Handlers;
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.UI.Core.Eka;

namespace NorveVia.Kis.BL.Activation.Steps;

internal class ActivationCodeCheckStep : ScenarioStepBase,
    IScenarioStep<CodeLicenseReference>,
    IHybridActivationRecoverableErrorHandler
{
    /// <summary>
    /// Set by Execute and read by the handler methods, so those methods must only be called after
    /// Execute.
    /// </summary>
    private CodeLicenseReference _licenseReference;

    /// <summary>
    /// The same value is stored on the reference and returned by GetResult, so the fallback path
    /// and the error screen see one code.
    /// </summary>
    private const int ErrorCode = 0x204C0003;

    [DotSecondaryBranch]
    public IScenarioStep EnterActivationCode { get; set; }

    public IScenarioStep<CodeLicenseReference> Activate { get; set; }

    public void Execute(CodeLicenseReference licenseReference)
    {
        _licenseReference = licenseReference;
        if (Services.LicenseInfoProvider.IsSameLicense(licenseReference.ActivationString))
        {
            // A fallback action takes precedence over cancelling. The error is stored on the
            // reference before the action runs, so the action can read it.
            if (licenseReference.ActivationErrorFallbackAction != null)
            {
                licenseReference.ActivationError = (ResultCode)ErrorCode;
                licenseReference.ActivationErrorFallbackAction();
            }
            else
            {
                ReportState(HybridLicensingState.Cancelled, this);
            }

        } 
        else
        {
            Controller.ExecuteStep(Activate, licenseReference);
        }
    }

    public bool GetActivationString(ref string activationString)
    {
        return _licenseReference.GetActivationString(out activationString);
    }

    public bool GetActivationStringSource(ref ActivationStringSource activationStringsSource)
    {
        return _licenseReference.GetActivationStringSource(out activationStringsSource);
    }
    public int GetResult()
    {
        return ErrorCode;
    }

    public bool Retry()
    {
        Controller.ExecuteStep(EnterActivationCode);
        return true;
    }

    public bool SwitchToWaitingActivation()
    {
        Controller.ExecuteStep(EnterActivationCode);
        return true;
    }

    public bool SwitchUser()
    {
        Controller.ExecuteStep(EnterActivationCode);
        return true;
    }

    public bool ShouldSwitchToWaitingActivationOnCancel() { return true; }
}
