/*
 * Holds a reserve-code activation until the user confirms it. Execute stores the resolved
 * reference and reports the waiting-for-confirmation state with this step as handler. The
 * handler's Confirm clears the reference's tier-change flag and calls OnConfirm, which by default
 * runs the Confirm step. Subclasses override OnConfirm to do work before continuing.
 */
using NorveVia.Kis.BL.Common;
using NorveVia.Kis.BL.Contracts;
using NorveVia.Kis.BL.Contracts.HybridLicensing;
using NorveVia.Kis.BL.Contracts.HybridLicensing.Handlers;
using NorveVia.Platform.NativeInterop.Eka.Bl;
using JetBrains.Annotations;
using NorveVia.UI.Core.Eka;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Kis.BL.Activation.Steps;

[UsedImplicitly]
internal class ConfirmReserveCodeActivationStep : ScenarioStepBase,
    IScenarioStep<ResolvedLicenseReference>,
    IHybridActivationConfirmReserveCodeActivationHandler
{
    private ResolvedLicenseReference _licenseReference;

    public IScenarioStep<ResolvedLicenseReference> Confirm { get; set; }

    public void Execute(ResolvedLicenseReference licenseReference)
    {
        Guard.ArgumentIsNotNull(licenseReference);
        _licenseReference = licenseReference;
        ReportState(HybridLicensingState.WaitingConfirmReserveCodeActivation, this);
    }

    CheckInfo IHybridActivationConfirmReserveCodeActivationHandler.GetLicenseInfo()
    {
        return _licenseReference.LicenseInfo;
    }

    bool IHybridActivationConfirmReserveCodeActivationHandler.Confirm()
    {
        // Cleared before OnConfirm, so the steps that follow see the change as already confirmed.
        _licenseReference.ChangeTierConfirmationNeeded = false;
        OnConfirm();
        return true;
    }

    /// <summary>
    /// Overrides can defer this call; the disconnect subclass passes it as a continuation.
    /// </summary>
    protected virtual void OnConfirm()
    {
        Controller.ExecuteStep(Confirm, _licenseReference);
    }
}
