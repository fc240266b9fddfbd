/*
 * Shows the license-type-changed-to-subscription state and lets the user decide what happens to
 * the reserved code. Activating runs ActivateReservedLicense with a new reserved reference.
 * Removing revokes the reserved license and then runs Success with the current license info and a
 * reactivation reference. A failed revoke cancels the whole controller instead.
 */
using NorveVia.Kis.BL.Common;
using NorveVia.Kis.BL.Contracts;
using NorveVia.Kis.BL.Contracts.HybridLicensing;
using NorveVia.Kis.BL.Contracts.HybridLicensing.Handlers;
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.NativeInterop.Eka.Bl;

namespace NorveVia.Kis.BL.Activation.Steps;

internal class LicenseTypeChangedToSubscriptionStep : ScenarioStepBase, IScenarioStep, IHybridActivationLicenseTypeChangedToSubscriptionHandler
{
    public IScenarioStep<ReservedLicenseReference> ActivateReservedLicense { get; set; }

    public IScenarioStep<ResolvedLicenseReference> Success { get; set; }

    public void Execute()
    {
        ReportState(HybridLicensingState.LicenseTypeChangedToSubscription, this);
    }

    bool IHybridActivationLicenseTypeChangedToSubscriptionHandler.ActivateReservedCode()
    {
        Controller.ExecuteStep(ActivateReservedLicense, new ReservedLicenseReference());
        return true;
    }

    bool IHybridActivationLicenseTypeChangedToSubscriptionHandler.RemoveReservedCode()
    {
        var result = Services.LicensingFacade.RevokeReservedLicense();
        // When the revoke fails, the controller is cancelled, yet true is still returned to the
        // screen.
        if (result != ResultCode.sOk)
        {
            ((ICancellable)Controller).Cancel();
            return true;
        }

        var licenseInfo = Services.LicenseInfoProvider.GetLicenseInfo();

        // Null is passed for the handler because this path installs nothing.
        var licenseReference = new ResolvedLicenseReference(new ReactivationLicenseReference(), licenseInfo, null);
        Controller.ExecuteStep(Success, licenseReference);

        return true;
    } 
}
