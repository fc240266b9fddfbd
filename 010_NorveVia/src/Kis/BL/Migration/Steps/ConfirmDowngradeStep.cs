/*
 * Asks the user to confirm a downgrade only when safe data would be lost; otherwise it passes the
 * license straight on to AgreementsStep. Confirming continues to the agreements, and rejecting
 * cancels the scenario. UserInteractionExpected is set on Execute and cleared whenever the step
 * moves on, so the base only reports a UI state while a confirmation is pending.
 */
namespace NorveVia.Kis.BL.Migration.Steps;

using Activation;
using BL;
using Contracts;
using NorveVia.Kis.BL.Common;
using Platform.NativeInterop.Eka.Bl.HybridLicensing;
using Platform.NativeInterop.Eka.CoreXmpp;
using Contracts.HybridLicensing;
using Contracts.HybridLicensing.Handlers;
using JetBrains.Annotations;
using System.ComponentModel;
using NorveVia.UI.Framework.Guards;

[UsedImplicitly
]
internal sealed class ConfirmDowngradeStep : BaseMandatoryMigrationStep, IMigrationConfirmDowngradeHandler, IScenarioStep<IResolvedLicenseReference>
{
    [Description("Confirm transformed")]
    public required AgreementsStep AgreementsStep { get; init; }
    protected override HybridLicensingState State => HybridLicensingState.MigrationDowngradeConfirmation;

    /// <summary>
    /// Placeholder reference until Execute stores the real one.
    /// </summary>
    private IResolvedLicenseReference _licenseReference = new NoneLicenseReference();

    public bool ConfirmDowngrade()
    {
        ContextBoundStep.Trace.TraceInformation("Downgrade confirmed");
        NextStep();
        return true;
    }

    /// <summary>
    /// The cancellation reason is set to Unknown before the UCP notification and cancellation.
    /// </summary>
    public bool RejectDowngrade()
    {
        ContextBoundStep.Trace.TraceInformation("Downgrade rejected");
        // Cleared so that no confirmation state is reported after the user has answered.
        UserInteractionExpected = false;
        ExecutionContext.CancellationReason = CancellationReason.Unknown;
        SendUcpActivationStateChanged(LicenseProcessingState.LicenseValidationCancelled);
        Controller.Cancel();
        return true;
    }

    /// <summary>
    /// Resets UserInteractionExpected, because an earlier run may have cleared it.
    /// </summary>
    public void Execute(IResolvedLicenseReference args)
    {
        Guard.ArgumentIsNotNull(args);
        _licenseReference = args;
        UserInteractionExpected = true;

        // Checked against the target product name from the migration context.
        var safeDataWillBeLost = Services.MigrationScenarioBackstage.ServiceInstance
                                         .IsSafeDataWillBeLost(GetTargetProductName());
        if (!safeDataWillBeLost)
        {
            NextStep();
            return;
        }

        ContextBoundStep.Trace.TraceInformation("Safe data will be lost. Confirm needed");
    }

    private void NextStep()
    {
        // Cleared before the transition so the base does not report the confirmation state on the
        // way out.
        UserInteractionExpected = false;
        Controller.ExecuteStep(
            AgreementsStep,
            _licenseReference);
    }
}
