/*
 * Decides whether a resolved license needs the migration trial popup before activation goes on.
 * Execute stores the reference, then either reports MigrationTrialPopup with this step as the
 * handler or moves straight to Continue. The popup's answers come back through the handler
 * methods, and all of them use the stored reference: confirming goes to Continue, rejecting goes
 * to ActivateFree.
 */
using NorveVia.Kis.BL.Contracts;
using NorveVia.Kis.BL.Contracts.HybridLicensing;
using NorveVia.Kis.BL.Contracts.HybridLicensing.Handlers;
using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.Platform.NativeInterop.Eka.CoreXmpp;
using NorveVia.Platform.NativeInterop.Eka.Ucp.MarketOffer;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Kis.BL.Activation.Steps;

internal sealed class MigrationTrialOptOutDecisionStep
    : ScenarioStepBase, IScenarioStep<IResolvedLicenseReference>
        , IMigrationConfirmLicenseForAnotherTierHandler
{
    private IResolvedLicenseReference _licenseReference = new NoneLicenseReference();

    public required IScenarioStep<IResolvedLicenseReference> Continue { get; set; }

    public required IScenarioStep<IResolvedLicenseReference> ActivateFree { get; set; }

    public void Execute(IResolvedLicenseReference licenseReference)
    {
        Guard.ArgumentIsNotNull(licenseReference);
         
        // Stored before branching because the handler callbacks run later and read this field, not
        // the argument.
        _licenseReference = licenseReference;
        if (Services.IsLicenseForMigration(_licenseReference.LicenseInfo))
        {
            ReportState(HybridLicensingState.MigrationTrialPopup, this);
        }
        else
        {
            Controller.ExecuteStep(Continue, _licenseReference);
        }
    }

    /// <summary>
    /// Before Execute runs, this returns the license info of the placeholder NoneLicenseReference.
    /// </summary>
    CheckInfo IHybridActivationMigrationHandler.GetLicenseInfo()
        => _licenseReference.LicenseInfo;

    bool IMigrationConfirmLicenseForAnotherTierHandler.StartMigration()
    {
        // The user has just confirmed, so the flag is cleared on the shared reference before
        // Continue receives it.
        _licenseReference.ChangeTierConfirmationNeeded = false;
        Controller.ExecuteStep(Continue, _licenseReference);
        return true;
    }

    bool IMigrationConfirmLicenseForAnotherTierHandler.RejectMigration()
    {
        // The rejection is published before the free path starts, so listeners see LicenseRejected
        // first.
        SendUcpActivationStateChanged(LicenseProcessingState.LicenseRejected);
        Controller.ExecuteStep(ActivateFree, _licenseReference);
        return true;
    }

    bool IMigrationConfirmLicenseForAnotherTierHandler.IsEnteredActivationCodeActivation()
        => false;
}
