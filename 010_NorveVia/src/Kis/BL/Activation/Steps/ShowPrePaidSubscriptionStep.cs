/*
 * Decides whether a resolved license needs a pre-paid subscription and, if so, acts as the handler
 * for both the pre-paid dialog and the waiting screen. Execute stores the reference, then either
 * reports ShowPrePaidSubscriptionDialog with itself as handler or passes the reference on to
 * ContinueWithoutPrePaid. Handler calls move the flow on: Activate and HaveAlreadyEntered report
 * waiting states, EnterActivationCode jumps to code entry, and Retry re-runs the Retry step with
 * the stored reference.
 */
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.Kis.BL.Contracts;
using NorveVia.Kis.BL.Contracts.HybridLicensing;
using NorveVia.Kis.BL.Contracts.HybridLicensing.Handlers;
using NorveVia.Kis.UI.Services;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Kis.BL.Activation.Steps;

internal sealed class ShowPrePaidSubscriptionStep : ScenarioStepBase,
    IScenarioStep<ResolvedLicenseReference>,
    IHybridActivationPrePaidSubscriptionHandler,
    IHybridActivationWaitingPrePaidSubscriptionHandler
{
    public IScenarioStep<ResolvedLicenseReference> Retry { get; set; }
    public IScenarioStep EnterActivationCode { get; set; }
    public IScenarioStep<ResolvedLicenseReference> ContinueWithoutPrePaid { get; set; }

    /// <summary>
    /// Set by Execute and read by GetLicenseInfo and Retry, so those handler calls rely on Execute
    /// having run first.
    /// </summary>
    private ResolvedLicenseReference _licenseReference;

    public void Execute(ResolvedLicenseReference licenseReference)
    {
        Guard.ArgumentIsNotNull(licenseReference);

        _licenseReference = licenseReference;

        if (licenseReference.LicenseInfo.IsRequiredPrePaidSubscription())
        {
            ReportState(HybridLicensingState.ShowPrePaidSubscriptionDialog, this);
        }
        else
        {
            Controller.ExecuteStep(ContinueWithoutPrePaid, licenseReference);
        }
    }

    /// <summary>
    /// Each handler method returns true after reporting the next state or starting the next step.
    /// </summary>
    bool IHybridActivationPrePaidSubscriptionHandler.Activate()
    {
        ReportState(HybridLicensingState.WaitingForPrePaidActivation, this);
        return true;
    }

    bool IHybridActivationPrePaidSubscriptionHandler.EnterActivationCode()
    {
        Controller.ExecuteStep(EnterActivationCode);
        return true;
    }

    bool IHybridActivationPrePaidSubscriptionHandler.HaveAlreadyEntered()
    {
        ReportState(HybridLicensingState.WaitingForUcpVerification, this);
        return true;
    }

    CheckInfo IHybridActivationPrePaidSubscriptionHandler.GetLicenseInfo()
    {
        return _licenseReference.LicenseInfo;
    }

    bool IHybridActivationWaitingPrePaidSubscriptionHandler.Retry()
    {
        Controller.ExecuteStep(Retry, _licenseReference);
        return true;
    }

    bool IHybridActivationWaitingPrePaidSubscriptionHandler.EnterActivationCode()
    {
        Controller.ExecuteStep(EnterActivationCode);
        return true;
    }
}
