/*
 * Routes a resolved license either to downgrade confirmation or straight to the agreements, based
 * on a flag carried in its argument object.
 */
namespace NorveVia.Kis.BL.Migration.Steps;

using Activation;
using Contracts;
using JetBrains.Annotations;
using System.ComponentModel;
using NorveVia.UI.Framework.Guards;

/// <summary>
/// Argument bundle for ChooseConfirmationFlowStep; a null license reference is rejected in the
/// constructor.
/// </summary>
internal sealed class ChooseConfirmationFlowArgs
{
    public ChooseConfirmationFlowArgs(IResolvedLicenseReference licenseReference, bool isDowngrade)
    {
        Guard.ArgumentIsNotNull(licenseReference);
        LicenseReference = licenseReference;
        IsDowngrade = isDowngrade;
    }

    public IResolvedLicenseReference LicenseReference { get; }
    public bool IsDowngrade { get; }
}

internal sealed class ChooseConfirmationFlowStep : BaseMigrationStep, IScenarioStep<ChooseConfirmationFlowArgs>
{
    [Description("Upgrade")]
    public required AgreementsStep AgreementsStep { [UsedImplicitly] get; init; }

    [Description("Downgrade")]
    public required ConfirmDowngradeStep ConfirmDowngradeStep { [UsedImplicitly] get; init; }

    /// <summary>
    /// A downgrade goes through ConfirmDowngradeStep, which itself continues to AgreementsStep. An
    /// upgrade skips that confirmation.
    /// </summary>
    public void Execute(ChooseConfirmationFlowArgs args)
    {
        if (args.IsDowngrade)
        {
            Controller.ExecuteStep(ConfirmDowngradeStep, args.LicenseReference);
        }
        else
        {
            Controller.ExecuteStep(AgreementsStep, args.LicenseReference);
        }
    }

    /// <summary>
    /// Reported by the base OnTransitioned whenever this routing step is entered.
    /// </summary>
    protected override Contracts.HybridLicensing.HybridLicensingState State =>
        Contracts.HybridLicensing.HybridLicensingState.MigrationAcceptAgreements;
}
