/*
 * Turns hybrid licensing states reported during a simulated activation check into the next
 * scenario action. Two not-found or not-configured states are swapped for their WithSuggestion
 * variants before the base reporting. A Finished state is judged through its check info.
 * Blacklisted keys and expired trials become ProductReferenceInvalid with an error handler that
 * stops the step. A license with all slots occupied goes to NoSlots or is reported as a slot
 * error. Any other license moves on to Activate, wrapped in a ResolvedLicenseReference.
 */
using NorveVia.Kis.BL.Common;
using NorveVia.Kis.BL.Contracts;
using NorveVia.Kis.BL.Contracts.HybridLicensing;
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.NativeInterop.Eka.Bl.Activation;
using NorveVia.Platform.NativeInterop.Eka.Licensing.Facade.Product;
using NorveVia.Platform.NativeInterop.Eka.Ucp;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Kis.BL.Activation.Steps;

abstract class BaseSimulationStep : BaseActivationControllerStep
{
    protected override void ReportState(HybridLicensingState state, IActivationHandler handler)
    {
        switch (state)
        {
            case HybridLicensingState.PreinstalledKeysNotFound:
                state = HybridLicensingState.PreinstalledKeysNotFoundWithSuggestion;
                break;
            case HybridLicensingState.ProtectionNotConfigured:
                state = HybridLicensingState.ProtectionNotConfiguredWithSuggestion;
                break;
            case HybridLicensingState.Finished:
                // The cast assumes the handler reported with Finished implements
                // IHybridActivationSuccessHandler; any other handler type throws here.
                var successHandler = (IHybridActivationSuccessHandler)handler;
                var info = GetCheckInfo(handler);
                switch (info.InvalidReason)
                {
                    case InvalidReason.BlackListed:
                        state = HybridLicensingState.ProductReferenceInvalid;
                        // To stop this step.
                        handler = new ActivationStepErrorHandler(unchecked((ResultCode)UcpResultCode.ActivationCodeBlocked));
                        base.ReportState(state, handler);
                        return;
                    // Applies only when the check info says trial; a non-trial license with this
                    // reason goes on to the slot check.
                    case InvalidReason.TrialPeriodIsOver when info.IsTrial():
                        state = HybridLicensingState.ProductReferenceInvalid;
                        // To stop this step.
                        handler = new ActivationStepErrorHandler(unchecked((ResultCode)UcpResultCode.TrialLicenseExpired));
                        base.ReportState(state, handler);
                        return;
                }

                if (IsNoSlotsLicense(info))
                {
                    // NoSlots is used only when it is set and the license reference has no
                    // activation error fallback action. Otherwise the shortage becomes
                    // ProductReferenceInvalid with a not-enough-slots error.
                    if (NoSlots is not null && LicenseReference.ActivationErrorFallbackAction == null)
                    {
                        // Unlike the Activate branch, no success handler is attached here.
                        var availableLicenseReference = new ResolvedLicenseReference(LicenseReference, info, null);
                        Controller.ExecuteStep(NoSlots, availableLicenseReference);
                        return;
                    }
                    
                    state = HybridLicensingState.ProductReferenceInvalid;
                    handler = new ActivationStepErrorHandler(unchecked((ResultCode)UcpResultCode.UCP_NOT_ENOUGH_SLOTS_IN_ACCOUNT));
                }
                else
                {
                    var availableLicenseReference = new ResolvedLicenseReference(LicenseReference, info, successHandler);
                    Controller.ExecuteStep(Guard.EnsureIsNotNull(Activate), availableLicenseReference);
                    return;
                }
                // Falls through to the base reporting with the replaced state and error handler.
                break;
        }
        
        base.ReportState(state, handler);
    }

    /// <summary>
    /// True when the key notifications include AllSlotsAreOccupied.
    /// </summary>
    protected bool IsNoSlotsLicense(CheckInfo info) =>
        info.KeyInfo.Notifications.Contains(Notification.AllSlotsAreOccupied);
    
    /// <summary> The 'success' action. </summary>
    public IScenarioStep<IResolvedLicenseReference?>? Activate { get; set; }

    public IScenarioStep<IResolvedLicenseReference?>? NoSlots { get; set; }
}
