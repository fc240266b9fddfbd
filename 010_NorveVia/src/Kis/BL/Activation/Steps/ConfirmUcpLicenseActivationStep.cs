/*
 * Decides whether activating or migrating a resolved license needs user confirmation. Execute
 * stores the reference and checks migration, downgrade, agreement acceptance and possible loss of
 * safe data. If any of these calls for confirmation, it reports a waiting state with itself as
 * handler; otherwise it goes straight to Migrate or Activate.
 */
using NorveVia.Kis.UI.Services;
using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.Platform.NativeInterop.Eka.Licensing.Facade;
using NorveVia.Platform.NativeInterop.Eka.Ucp.Data;
using NorveVia.Platform.NativeInterop.Eka.Ucp.Licensing;
using NorveVia.UI.Framework.Guards;
using IActivationHandler = NorveVia.Kis.BL.Contracts.HybridLicensing.Handlers.IHybridActivationConfirmLicenseActivationHandler;

namespace NorveVia.Kis.BL.Activation.Steps;

internal sealed class ConfirmUcpLicenseActivationStep : MigrationDecisionStepBase, IActivationHandler
{
    public override void Execute(IResolvedLicenseReference licenseReference)
    {
        Guard.ArgumentIsNotNull(licenseReference, nameof(licenseReference));
        // The tier-change confirmation flag is cleared on every reference that passes through this
        // step.
        licenseReference.ChangeTierConfirmationNeeded = false;
        _licenseReference = licenseReference;
        var isForMigration = Services.IsLicenseForMigration(licenseReference.LicenseInfo);
        var isDowngrade = Services.IsDowngrade(licenseReference.LicenseInfo.FeatureSet);
        // Account-based licenses are checked against the enterprise services agreement and others
        // against the consumer agreement. The accepted agreement type from the execution context
        // may be null.
        var agreementType = licenseReference.LicenseInfo.IsAccountBased()
            ? BrinenoAgreementType.EnterpriseServicesAgreement
            : BrinenoAgreementType.ConsumerAgreement;
        var acceptanceRequired = Services.IsMyKAgreementAcceptanceRequired(agreementType,ExecutionContext.BrinenoAcceptanceInfo?.AgreementType);
        var safeDataWillBeLost = Services.MigrationScenarioBackstage.IsAvailable && 
                                 Services.MigrationScenarioBackstage.ServiceInstance.IsSafeDataWillBeLost(
                                     licenseReference.LicenseInfo.ProductType);

        // A migration that is also a downgrade needs no confirmation on that ground alone. For
        // example, with migration and downgrade both true and no agreement or data-loss issue, the
        // step goes straight to Migrate.
        if((isForMigration && !isDowngrade) || acceptanceRequired || safeDataWillBeLost)
        {
            ReportState(HybridLicensingState.WaitingConfirmLicenseActivation, this);
            return;
        }

        Controller.ExecuteStep(isForMigration ? Migrate : Activate, _licenseReference);
    }

    /// <summary>
    /// Repeats only the migration check to choose the branch; the confirmation conditions are not
    /// evaluated again.
    /// </summary>
    bool IActivationHandler.Confirm()
    {
        if(Services.IsLicenseForMigration(_licenseReference.LicenseInfo))
        {
            Controller.ExecuteStep(Migrate, _licenseReference);
        }
        else
        {
            Controller.ExecuteStep(Activate, _licenseReference);
        }

        return true;
    }

    bool IActivationHandler.Discard()
    {
        // Discarding cancels the whole scenario rather than routing to another step.
        Controller.Cancel();
        return true;
    }

    CheckInfo IActivationHandler.GetLicenseInfo() => _licenseReference.LicenseInfo;
}
