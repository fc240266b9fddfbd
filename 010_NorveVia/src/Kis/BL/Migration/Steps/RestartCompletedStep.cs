/*
 * Runs once a migration has completed and then serves the follow-up calls for that run.
 * Execute(RestartCompletedStepArgs) stores its arguments. It then either hands control to the
 * optional retail-to-subscription request step, or reports the MigrationCompleted state at once,
 * passing itself as the handler. When the request step answers,
 * Execute(Option<RetailToSubscription>) stores the content and makes the same report. The handler
 * methods read the stored _args, so they depend on the first Execute having run. FinishMigration
 * picks the next step from silent mode, the activation scenario and the UCP connection.
 */
using System.ComponentModel;
using NorveVia.Kis.BL.Activation;
using NorveVia.Kis.BL.Activation.Steps;
using NorveVia.Kis.BL.Common;
using NorveVia.Kis.BL.Contracts;
using NorveVia.Kis.BL.Contracts.HybridLicensing;
using NorveVia.Kis.BL.Contracts.HybridLicensing.Handlers;
using NorveVia.Platform.Bl.Contracts.Eka.Migration.Products;
using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.Platform.NativeInterop.Eka.Bl.HybridLicensing;
using NorveVia.Platform.NativeInterop.Eka.Bl.Migration;
using NorveVia.Platform.NativeInterop.Eka.CoreXmpp;
using NorveVia.Platform.NativeInterop.Eka.Ipm;
using NorveVia.Platform.NativeInterop.Eka.Licensing.Facade.Product;
using NorveVia.UI.Core.Agreements;
using NorveVia.UI.Framework.Eka.Optional;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using KeyType = NorveVia.Platform.NativeInterop.Eka.Licensing.Facade.Product.KeyType;

namespace NorveVia.Kis.BL.Migration.Steps;

sealed class RestartCompletedStep : BaseMigrationStep,
    IMigrationCompletedHandler,
    IScenarioStep<RestartCompletedStepArgs>,
    IScenarioStep<Option<RetailToSubscription>>
{
    /// <summary>
    /// The next step when the run is silent, or when the product is already connected to UCP and
    /// the scenario is not PreinstalledNotStarted.
    /// </summary>
    [Description("Already connected to BRINENO")]
    public required MigrationFinishedStep MigrationFinishedStep { get; set; }

    /// <summary>
    /// May be null, but FinishMigration guards it when the scenario is PreinstalledNotStarted, so
    /// that configuration must set it.
    /// </summary>
    [Description("Activate preinstalled")]
    public IScenarioStep? Activate { get; set; }

    /// <summary>
    /// When null, Execute skips the subscription query and reports the completed state directly.
    /// </summary>
    [Description("Get retail to subscription")]
    public IScenarioStep? RequestOptionalSubscriptionRequestStep { get; set; }

    /// <summary>
    /// Taken from FinishMigration when the scenario is not preinstalled and UCP is not connected;
    /// it is executed with a null license reference.
    /// </summary>
    [Description("Get BRINENO registration type")]
    public required IpmUcpSettingsReceiverStep IpmUcpSettingsReceiverStep { get; set; }

    /// <summary>
    /// Null until the first Execute stores it.
    /// </summary>
    private RestartCompletedStepArgs? _args;
    /// <summary>
    /// Starts as None, so GetOptionalSubscriptionContent returns None whenever the subscription
    /// request step was skipped.
    /// </summary>
    private Option<RetailToSubscription> _retailToSubscriptionIpmContent = Option.None<RetailToSubscription>();

    /// <summary>
    /// Collects agreements that are accepted but do not appear in
    /// MigrationContext.ShowedAgreements, in this order: ExtendedStatistics, Statistics,
    /// NicepayPrivacy, Eula, and PrivacyPolicy (GDPR regions only). Statistics is added only when
    /// ExtendedStatistics was added and the culture supports DPDP, without its own accepted or
    /// shown check. Example: if only Eula is accepted and nothing was shown, the result holds one
    /// Eula entry.
    /// </summary>
    public IList<MigrationAgreement> GetChangedAcceptedAgreements()
    {
        var acceptedAgreements = new List<MigrationAgreement>();
        var acceptedAgreementsDuringMigration = MigrationContext.ShowedAgreements;

        if (AddAcceptedAgreementOfCorrectTypeAndThatNotShowedPrevious(AgreementType.ExtendedStatistics,
            MigrationAgreementType.ExtendedStatistics,
            acceptedAgreements,
            acceptedAgreementsDuringMigration))
        {
            if (Services.AgreementsManager.IsDpdpAgreementSupportedByCurrentCulture())
            {
                AddAcceptedAgreement(AgreementType.Statistics,
                    MigrationAgreementType.Statistics,
                    acceptedAgreements);
            }
        }

        AddAcceptedAgreementOfCorrectTypeAndThatNotShowedPrevious(AgreementType.NicepayPrivacy,
            MigrationAgreementType.NicepayPrivacy,
            acceptedAgreements,
            acceptedAgreementsDuringMigration);

        AddAcceptedAgreementOfCorrectTypeAndThatNotShowedPrevious(AgreementType.Eula,
            MigrationAgreementType.Eula,
            acceptedAgreements,
            acceptedAgreementsDuringMigration);

        if (Services.ProductEnvironment.IsGdprRegion)
        {
            AddAcceptedAgreementOfCorrectTypeAndThatNotShowedPrevious(AgreementType.PrivacyPolicy,
                MigrationAgreementType.PrivacyPolicy,
                acceptedAgreements,
                acceptedAgreementsDuringMigration);
        }

        return acceptedAgreements;
    }

    public IEnumerable<ProductToInstall> GetAvailableProductsToInstall()
    {
        // In silent mode no products are offered, which matches FinishMigration skipping
        // installation in that mode.
        var productsToInstall = _args.EnsureIsNotNull().IsSilent
            ? Array.Empty<ProductToInstall>()
            : Services.ProductInstallationService.GetAvailableProductsToInstall();
        return productsToInstall;
    }

    public bool SelectProductToInstall(ProductToInstall productToInstall, bool needToInstall)
    {
        return Services.ProductInstallationService.SelectProductToInstall(productToInstall, needToInstall);
    }

    public bool RemoveFakeUi()
    {
        Trace.TraceInformation("Remove fake ui requested");
        // Silent runs have no fake UI to remove, so success is reported without calling the
        // backstage.
        if (_args.EnsureIsNotNull().IsSilent)
        {
            Trace.TraceInformation("Silent");
            return true;
        }

        var result = Services.MigrationScenarioBackstage.ServiceInstance.RemoveFakeUi();
        if (!result)
        {
            Trace.TraceWarning("Remove fake ui failed");
        }

        return result;
    }

    public bool FinishMigration()
    {
        Trace.TraceInformation("Finish migration requested");

        // Flush runs before the silent check, so it happens in both modes.
        Services.MigrationScenarioBackstage.ServiceInstance.Flush();

        if (_args.EnsureIsNotNull().IsSilent)
        {
            Controller.ExecuteStep(MigrationFinishedStep);
            return true;
        }

        // The installation result is only returned; the next step below is chosen whether
        // installation succeeded or not.
        bool installResult = Services.ProductInstallationService.InstallSelectedProducts();
        // Preinstalled activation takes priority over the UCP connection check.
        if (MigrationContext.ActivationScenarioContext.Scenario ==
            ActivationScenarioType.PreinstalledNotStarted)
        {
            Guard.IsNotNull(Activate, "Activate preinstalled scenario is unexpected in current configuration",
                nameof(Activate));
            Controller.ExecuteStep(Activate);
        }
        else if (Services.IsConnectedToUcp())
        {
            Controller.ExecuteStep(MigrationFinishedStep);
        }
        else
        {
            Controller.ExecuteStep<IResolvedLicenseReference>(IpmUcpSettingsReceiverStep, null);
        }

        return installResult;
    }

    public KeyType GetKeyTypeBeforeMigration() =>
        _args.EnsureIsNotNull().KeyTypeBeforeMigration;

    public void Execute(RestartCompletedStepArgs args)
    {
        _args = args;

        Trace.TraceInformation(
            $"RestartCompletedStep: IsSilent = {args.IsSilent}, " +
            $"KeyTypeBeforeMigration = {args.KeyTypeBeforeMigration}");

        // Short-circuits, so the license is only inspected when a request step is configured.
        if (RequestOptionalSubscriptionRequestStep != null &&
            IsNeedQueryRetailToSubscriptionIpm())
        {
            Controller.ExecuteStep(RequestOptionalSubscriptionRequestStep);
        }
        else
        {
            SendLicenseActivatedOnMigrationScenario();
            ReportState(State, this);
        }
    }

    public void Execute(Option<RetailToSubscription> ipmContent)
    {
        // This overload is the request step's answer and needs the arguments stored by the first
        // Execute.
        Guard.Assert(_args != null);
        Guard.ArgumentIsNotNull(ipmContent);
        _retailToSubscriptionIpmContent = ipmContent;
        Trace.TraceInformation($"Ipm content presents - {_retailToSubscriptionIpmContent.HasValue}");

        SendLicenseActivatedOnMigrationScenario();
        ReportState(State, this);
    }

    public Option<RetailToSubscription> GetOptionalSubscriptionContent()
    {
        return _retailToSubscriptionIpmContent;
    }

    protected override HybridLicensingState State => HybridLicensingState.MigrationCompleted;

    public override void OnTransitioned()
    {
    }

    /// <summary>
    /// Only a Retail2Retail scenario notifies UCP hybrid activation with Completed; without a
    /// registered MigrationScenarioContext nothing is sent.
    /// </summary>
    private void SendLicenseActivatedOnMigrationScenario()
    {
        if (Controller.TryGetExecutionContext<MigrationScenarioContext>(out var context) &&
            context.ActivationScenarioContext.Scenario == ActivationScenarioType.Retail2Retail)
        {
            Trace.TraceInformation(
                $"{nameof(HybridLicensingScenarioType.ReceiveCodeFromUcp)} - migration completed, {nameof(Services.UcpHybridActivation.OnUcpHybridActivationStateChanged)} send");
            Services.UcpHybridActivation.OnUcpHybridActivationStateChanged(ExecutionContext.ScenarioId,
                LicenseProcessingState.Completed);
        }
    }

    /// <summary>
    /// Queries only non-silent, non-preinstalled migrations whose license is chargeable but not a
    /// subscription; for example, a chargeable retail license in a normal run yields true.
    /// </summary>
    private bool IsNeedQueryRetailToSubscriptionIpm()
    {
        if (_args.EnsureIsNotNull().IsSilent ||
            IsPreinstalledMigration())
        {
            return false;
        }

        var info = GetLicenseInfo();
        return info.IsLicenseChargable() && !info.IsSubscription();
    }

    /// <summary>
    /// Returns true only when the agreement was added; GetChangedAcceptedAgreements uses that to
    /// decide on Statistics. All is true on an empty list, so with nothing shown only acceptance
    /// decides.
    /// </summary>
    private bool AddAcceptedAgreementOfCorrectTypeAndThatNotShowedPrevious(AgreementType agreement,
        MigrationAgreementType migrationAgreement,
        ICollection<MigrationAgreement> acceptedAgreements,
        IList<MigrationAgreement> acceptedAgreementsDuringMigration)
    {
        if (Services.AgreementsManager.IsAgreementAccepted(agreement) &&
            acceptedAgreementsDuringMigration.All(x => x.Type != migrationAgreement))
        {
            AddAcceptedAgreement(agreement, migrationAgreement, acceptedAgreements);
            return true;
        }

        return false;
    }

    private void AddAcceptedAgreement(AgreementType agreement,
        MigrationAgreementType migrationAgreement,
        ICollection<MigrationAgreement> acceptedAgreements)
    {
        // The entry is built from the manager's agreement info and is always marked Accepted.
        var agreementInfo = Services.AgreementsManager.GetAgreementInfo(agreement);

        acceptedAgreements.Add(
            new MigrationAgreement
            {
                Accepted = true,
                Id = agreementInfo.NameId,
                Path = agreementInfo.TextPath,
                Type = migrationAgreement
            });
    }
}
