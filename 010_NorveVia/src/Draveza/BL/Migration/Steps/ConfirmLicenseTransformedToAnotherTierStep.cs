/*
 * Mandatory variant of the tier-change confirmation, which records the user's decision on the
 * shared resolved license reference. StartMigration sets MigrationAccepted to true and passes the
 * reference and downgrade flag to the confirmation-flow step. RejectMigration is allowed only
 * where CanRejectMigration holds: a preinstalled migration that is not a downgrade, or a
 * trial-to-free downgrade. A reject clears MigrationAccepted, reports the cancelling state and
 * hands the reference to RejectMigrationStep, which must have been set. GetTargetLicenseType reads
 * the key type of the license stored in the migration context. Execute must run first because
 * every handler reads _args.
 */
using System.ComponentModel;
using NorveVia.Kis.BL.Activation;
using NorveVia.Kis.BL.Common;
using NorveVia.Kis.BL.Contracts;
using NorveVia.Kis.BL.Contracts.HybridLicensing;
using NorveVia.Kis.BL.Contracts.HybridLicensing.Handlers;
using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.Platform.NativeInterop.Eka.CoreXmpp;
using NorveVia.Platform.NativeInterop.Eka.Licensing.Facade.Product;
using NorveVia.UI.Framework.Guards;
using CheckInfo = NorveVia.Platform.NativeInterop.Eka.Bl.CheckInfo;

namespace NorveVia.Kis.BL.Migration.Steps;

internal sealed class ConfirmLicenseTransformedToAnotherTierStep : BaseMandatoryMigrationStep,
                                                                   IMigrationConfirmStartForcedHandler,
                                                                   IScenarioStep<ConfirmLicenseTransformedToAnotherTierStepArgs>
{
    public ConfirmLicenseTransformedToAnotherTierStep() =>
        ChooseConfirmationFlowStep = new NoneScenarioStep<ChooseConfirmationFlowArgs>();

    private ConfirmLicenseTransformedToAnotherTierStepArgs? _args;
    
    [Description("Migrate")]
    public IScenarioStep<ChooseConfirmationFlowArgs> ChooseConfirmationFlowStep { get; set; }
    /// <summary>
    /// This property has no default, and RejectMigration fails its guard if it is still null.
    /// </summary>
    public IScenarioStep<IResolvedLicenseReference>? RejectMigrationStep { get; set; }

    public bool StartMigration()
    {
        // Acceptance is written to the shared reference before the next step runs, so later steps
        // see the decision.
        Guard.EnsureIsNotNull(_args).ResolvedLicenseReference.MigrationAccepted = true;

        var chooseConfirmationFlowStepArgs =
            new ChooseConfirmationFlowArgs(licenseReference: _args.ResolvedLicenseReference,
                                           isDowngrade: _args.IsDowngrade);

        Controller.ExecuteStep(ChooseConfirmationFlowStep, chooseConfirmationFlowStepArgs);
        return true;
    }

    /// <summary>
    /// An explicit cast throws InvalidCastException when LicenseToInstall is not a CheckInfo.
    /// </summary>
    public KeyType GetTargetLicenseType() => ((CheckInfo)MigrationContext.LicenseToInstall).KeyInfo.Type;

    public void Execute(ConfirmLicenseTransformedToAnotherTierStepArgs args) => _args = args.EnsureArgumentIsNotNull();

    public bool CanRejectMigration()
    {
        // For a preinstalled migration with IsDowngrade false, the result is true. For a
        // preinstalled downgrade, the result depends on IsDowngradeTrialToFree alone. The _args
        // guard is evaluated only when IsPreinstalledMigration returns true.
        return (IsPreinstalledMigration() && !Guard.EnsureIsNotNull(_args).IsDowngrade) || IsDowngradeTrialToFree();
    }

    public bool RejectMigration()
    {
        Guard.EnsureIsNotNull(_args); 
        // The assert message includes the current activation scenario.
        Guard.Assert(CanRejectMigration(), $"Unexpected scenario {ExecutionContext.ActivationContext.Scenario} flow");

        // This clears the flag that StartMigration may have set on the same reference.
        _args.ResolvedLicenseReference.MigrationAccepted = false;

        SendUcpActivationStateChanged(LicenseProcessingState.LpCancelling);

        Controller.ExecuteStep(Guard.EnsureIsNotNull(RejectMigrationStep), _args.ResolvedLicenseReference);
        return true;
    }

    protected override HybridLicensingState State =>
        HybridLicensingState.MigrationWaitConfirmationLicenseTransformedToAnotherTier;
}

/// <summary>
/// The reference is checked for null when the object is built, but the property setters do not
/// check again.
/// </summary>
internal sealed class ConfirmLicenseTransformedToAnotherTierStepArgs(
    IResolvedLicenseReference resolvedLicenseReference,
    bool isDowngrade)
{
    public IResolvedLicenseReference ResolvedLicenseReference { get; set; } =
        resolvedLicenseReference.ArgumentIsNotNull();

    public bool IsDowngrade { get; set; } = isDowngrade;
}
