/*
 * Checks whether a resolved license must wait before activation can go on. A required prepaid
 * subscription is checked first, then a missing owner. If neither applies, the reference goes to
 * Continue. In the two waiting cases, the state is reported with this step as the handler for
 * three handler interfaces. Their callbacks either report a follow-up state that still points back
 * to this step, rerun Retry with the stored reference, or jump to EnterActivationCode.
 */
using NorveVia.Kis.BL.Contracts;
using NorveVia.Kis.BL.Contracts.HybridLicensing;
using NorveVia.Kis.BL.Contracts.HybridLicensing.Handlers;
using NorveVia.Kis.UI.Services;
using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Kis.BL.Activation.Steps;

internal sealed class NoOwnerDecisionStep
    : ScenarioStepBase, IScenarioStep<IResolvedLicenseReference>, IHybridActivationPrePaidSubscriptionHandler
        , IHybridActivationWaitingPrePaidSubscriptionHandler, IHybridActivationWaitingLicenseOwnerHandler
{
    private IResolvedLicenseReference _licenseReference = new NoneLicenseReference();

    public required IScenarioStep<IResolvedLicenseReference> Retry { get; set; }

    public required IScenarioStep EnterActivationCode { get; set; }

    public required IScenarioStep<IResolvedLicenseReference> Continue { get; set; }

    public void Execute(IResolvedLicenseReference licenseReference)
    {
        Guard.ArgumentIsNotNull(licenseReference);

        _licenseReference = licenseReference;
        // The prepaid check comes first, so a license that needs a prepaid subscription and also
        // waits for an owner shows only the prepaid state.
        if (licenseReference.LicenseInfo.IsRequiredPrePaidSubscription())
        {
            ReportState(HybridLicensingState.RequiredPrePaidSubscription, this);
        }
        else if (licenseReference.WaitLicenseHasOwner == true)
        {
            ReportState(HybridLicensingState.RequiredOwner, this);
        }
        else
        {
            Controller.ExecuteStep(Continue, licenseReference);
        }
    }

    bool IHybridActivationPrePaidSubscriptionHandler.Activate()
    {
        // This step stays the handler, so the screens that follow still call back into it.
        ReportState(HybridLicensingState.SendingPrePaidSubscription, this);
        return true;
    }

    bool IHybridActivationPrePaidSubscriptionHandler.EnterActivationCode()
    {
        Controller.ExecuteStep(EnterActivationCode);
        return true;
    }

    bool IHybridActivationPrePaidSubscriptionHandler.HaveAlreadyEntered()
    {
        ReportState(HybridLicensingState.WaitingPrePaidSubscription, this);
        return true;
    }

    CheckInfo IHybridActivationPrePaidSubscriptionHandler.GetLicenseInfo()
    {
        return _licenseReference.LicenseInfo;
    }

    bool IHybridActivationWaitingLicenseOwnerHandler.Retry()
    {
        // The waiting-for-owner and waiting-for-prepaid handlers both retry with the same
        // reference that was stored in Execute.
        Controller.ExecuteStep(Retry, _licenseReference);
        return true;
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
