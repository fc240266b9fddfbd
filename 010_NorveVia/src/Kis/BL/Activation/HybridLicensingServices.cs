/*
 * Gathers the licensing, UCP, agreement, migration, trial and tier services that hybrid activation
 * scenarios need, and adds query helpers and a UCP disconnect coordinator on top of them. The
 * constructor checks and stores every dependency; a few are kept as factories that run on each
 * access, or as Lazy values built on first use. A disconnect cycle starts in StartUcpDisconnect,
 * which creates the handler list and subscribes to connection status changes. WaitForUcpDisconnect
 * appends to that list, and OnScenarioFinished swaps its contents for agreement revocation. When
 * UCP reports Unregistered, the list is detached under _sync, the event is unsubscribed, and each
 * handler runs.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

using NorveVia.Kis.BL.Common;
using NorveVia.Kis.BL.Contracts.HybridLicensing;
using NorveVia.Kis.BL.Contracts.HybridLicensing.Handlers;
using NorveVia.Kis.BL.Contracts.HybridLicensing.Services;
using NorveVia.Kis.BL.License;
using NorveVia.Kis.UI.Services.Rebranding;
using NorveVia.Platform.BL.Contracts.SingleSignOn;
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.Platform.NativeInterop.Eka.Bl.Activation;
using NorveVia.Platform.NativeInterop.Eka.Bl.HybridLicensing;
using NorveVia.Platform.NativeInterop.Eka.Bl.Kfa.Licensing;
using NorveVia.Platform.NativeInterop.Eka.Bl.ProductUpdate;
using NorveVia.Platform.NativeInterop.Eka.Ipm;
using NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Ipm;
using NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Licensing;
using NorveVia.Platform.NativeInterop.Eka.Ucp.Facade;
using NorveVia.Platform.NativeInterop.Eka.Ucp.Licensing;
using NorveVia.Platform.NativeInterop.Eka.Ui;
using NorveVia.Platform.NativeInterop.Eka.Ui.Services;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.UI.Core;
using NorveVia.UI.Core.Agreements;
using NorveVia.UI.Core.Services.PromotableTierProviders;
using NorveVia.UI.Core.Times;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Log.InterpolatedStringHandlers;
using NorveVia.UI.Framework.Storage;
using NorveVia.UI.Platform.Services.Statistics;

using AgreementType = NorveVia.UI.Core.Agreements.AgreementType;
using CheckInfo = NorveVia.Platform.NativeInterop.Eka.Bl.CheckInfo;
using ConnectionStatus = NorveVia.Platform.NativeInterop.Eka.Ucp.Facade.ConnectionStatus;
using FeatureSet = NorveVia.Platform.NativeInterop.Eka.Bl.FeatureSet;
using IHybridActivationRequestController = NorveVia.Platform.NativeInterop.Eka.Bl.Activation.IHybridActivationRequestController;
using IPreinstalledCodeWriter = NorveVia.Platform.NativeInterop.Eka.Bl.IPreinstalledCodeWriter;
using IpmService = NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Ipm.IIpmService;
using IUcpAccountRequests = NorveVia.Platform.NativeInterop.Eka.Bl.Activation.IUcpAccountRequests;
using IUcpClient = NorveVia.Platform.NativeInterop.Eka.Ucp.Facade.IUcpClient;
using IUcpPreinstalledCredentialsRegistration = NorveVia.Platform.NativeInterop.Eka.Bl.IUcpPreinstalledCredentialsRegistration;
using IUcpRegistrationWithOtherProductCredentials = NorveVia.Platform.NativeInterop.Eka.Bl.IUcpRegistrationWithOtherProductCredentials;
using UcpAccountStatusEvent = NorveVia.Platform.NativeInterop.Eka.Ucp.Facade.UcpAccountStatusEvent;
using UcpConnectionStatusEvent = NorveVia.Platform.NativeInterop.Eka.Ucp.Facade.UcpConnectionStatusEvent;
using UiStatistics = NorveVia.UI.Platform.Services.Statistics.UIStatisticsHandler;

namespace NorveVia.Kis.BL.Activation
{
    /// <summary>
    /// One instance is shared by the activation scenario code: CreateController registers it as an
    /// execution context, and the scenario steps read the exposed services from it.
    /// </summary>
    public sealed class HybridLicensingServices
    {
        public ProductType ProductType { get; }
        public IHybridActivationRequestController Controller { get; }
        public ITrialCodeProvider TrialCodeProvider { get; }
        public UcpConnectionStatusEventSubscription UcpConnectionStatusEvent { get; }
        public UcpAccountStatusEventSubscription UcpAccountStatusEvent { get; }
        public IUcpAccountRequests UcpAccountRequests { get; }
        public IUcpClient UcpClient { get; }
        public IUcpPreinstalledCredentialsRegistration UcpPreinstalledCredentialsRegistration { get; }
        public IUcpRegistrationWithOtherProductCredentials UcpRegistrationWithOtherProductCredentials { get; }
        public IUcpLicensingFactory UcpLicensingFactory { get; }
        public IUcpAccountInfoProvider UcpAccountInfoProvider { get; }
        public IPreinstalledCodeInfoProvider PreinstalledCodeInfoProvider { get; }
        public IPreinstalledCodeWriter PreinstalledCodeWriter { get; }
        /// <summary>
        /// Built by the constructor from the injected registry rather than injected itself, so the
        /// registry is reachable only through these settings.
        /// </summary>
        public ProductDataSettings ProductDataSettings { get; }
        public ProductEnvironment ProductEnvironment { get; }
        public AgreementsManager AgreementsManager { get; }
        public ILicensingFacade LicensingFacade { get; }
        public ILicenseInfoProvider LicenseInfoProvider { get; }
        public IReservedPortalLicenseActivation ReservedPortalLicenseActivation { get; }
        public IRebrandingParameters RebrandingParametersService { get; }
        public IFeatureSetProvider FeatureSetProvider { get; }
        public ILicenseManager LicenseManager { get; }
        public ILicenseAccountBasedChangeInfoProvider LicenseAccountBasedChangeInfoProvider { get; }
        /// <summary>
        /// The service may be absent, so every use in this class checks IsAvailable before touching
        /// ServiceInstance.
        /// </summary>
        public OptionalService<IMigrationScenarioBackstage> MigrationScenarioBackstage { get; }
        public ISystemShutdownBlocker SystemShutdownBlocker { get; }

        /// <summary>
        /// The stored factory runs on every read of this property; whether it returns the same
        /// instance each time depends on the delegate the caller supplied.
        /// </summary>
        public IHybridActivationScenarioStarter HybridActivationScenarioStarter => _hybridActivationScenarioStarter();
        public IPartnerSignOnManager PartnerSignOnManager { get; }
        public IUcpPartnerFacade UcpPartnerFacade { get; }
        public IUcpHybridActivation UcpHybridActivation { get; }
        public RegisterPartnerLicenseEvent2Subscription RegisterPartnerLicenseEvent2Subscription { get; }
        public IMigrationInfoProvider MigrationInfoProvider { get; }
        public IpmService IpmService { get; }
        public UiStatistics UiStatistics { get; }
        public IPrimaryTrialLicensing TrialChecker { get; }
        public ITrialReactivateInfoProvider TrialReactivateInfoProvider { get; }
        public ISupportedTiersProvider SupportedTiersProvider { get; }
        public IProductInstallationService ProductInstallationService { get; }
        public OptionalService<IKfaLicenseTransform> KfaLicenseTransform { get; }
        /// <summary>
        /// The factory is invoked on each read, including each call to IsTfuChatScenario and
        /// IsTfuScenario.
        /// </summary>
        public IProductUpdateFacade ProductUpdateFacade => _productUpdateFacade();
        public IFilteringParamsUpdater IpmFilteringParamsUpdater { get; }
        public IpmExtendButtonContentProvider IpmExtendContentProvider { get; }
        /// <summary>
        /// Resolved through the stored factory on every access, not cached here.
        /// </summary>
        public IProductController ProductController => _productController();
        /// <summary>
        /// The Lazy creates the provider on the first read of this property or the first
        /// GetIpmRequestDuration call, and reuses it afterwards.
        /// </summary>
        public ITimesProvider TimesProvider => _timesProvider.Value;

        /// <summary>
        /// Every reference-type argument, including the factories and the Lazy, goes through a
        /// Guard null check before any of them is stored; productType is an enum value and is
        /// stored as given.
        /// </summary>
        public HybridLicensingServices(
            ProductType productType,
            IHybridActivationRequestController controller,
            ITrialCodeProvider trialCodeProvider,
            UcpConnectionStatusEventSubscription ucpConnectionStatusEvent,
            UcpAccountStatusEventSubscription ucpAccountStatusEvent,
            IUcpAccountRequests ucpAccountRequests,
            IUcpClient ucpClient,
            ProductEnvironment productEnvironment,
            AgreementsManager agreementsManager,
            ILicensingFacade licensingFacade,
            ILicenseInfoProvider licenseInfoProvider,
            IReservedPortalLicenseActivation reservedPortalLicenseActivation,
            IRebrandingParameters rebrandingParameters,
            IFeatureSetProvider featureSetProvider,
            ILicenseManager licenseManager,
            ILicenseAccountBasedChangeInfoProvider licenseAccountBasedChangeInfoProvider,
            IUcpPreinstalledCredentialsRegistration ucpPreinstalledCredentialsRegistration,
            IUcpRegistrationWithOtherProductCredentials ucpRegistrationWithOtherProductCredentials,
            IUcpLicensingFactory ucpLicensingFactory,
            IUcpAccountInfoProvider ucpAccountInfoProvider,
            IPreinstalledCodeInfoProvider preinstalledCodeInfoProvider,
            IPreinstalledCodeWriter preinstalledCodeWriter,
            IMigrationInfoProvider migrationInfoProvider,
            OptionalService<IMigrationScenarioBackstage> migrationScenarioBackstage,
            IpmService ipmService,
            UiStatistics uiStatistics,
            IPrimaryTrialLicensing trialChecker,
            ITrialReactivateInfoProvider trialReactivationInfoProvider,
            Func<IHybridActivationScenarioStarter> hybridActivationScenarioStarter,
            IPartnerSignOnManager partnerSignOnManager,
            RegisterPartnerLicenseEvent2Subscription registerPartnerLicenseEvent2Subscription,
            IUcpPartnerFacade ucpPartnerFacade,
            IUcpHybridActivation ucpHybridActivation,
            IRegistry registry,
            ISupportedTiersProvider supportedTiersProvider,
            IProductInstallationService productInstallationService,
            ISystemShutdownBlocker systemShutdownBlocker,
            OptionalService<IKfaLicenseTransform> kfaLicenseTransform,
            Func<IProductUpdateFacade> productUpdateFacade,
            IFilteringParamsUpdater ipmFilteringParamsUpdater,
            IpmExtendButtonContentProvider ipmExtendContentProvider,
            Func<IProductController> productController,
            Lazy<ITimesProvider> timesProvider,
            Func<ActivationScenarioProvider> activationScenarioProviderFactory,
            Func<ITierProvider> tierProvider,
            Func<ISupportedPromotableTiersProvider> supportedPromotableTiersProvider)
        {
            Guard.ArgumentIsNotNull(controller, nameof(controller));
            Guard.ArgumentIsNotNull(trialCodeProvider, nameof(trialCodeProvider));
            Guard.ArgumentIsNotNull(ucpConnectionStatusEvent, nameof(ucpConnectionStatusEvent));
            Guard.ArgumentIsNotNull(ucpAccountStatusEvent, nameof(ucpAccountStatusEvent));
            Guard.ArgumentIsNotNull(ucpAccountRequests, nameof(ucpAccountRequests));
            Guard.ArgumentIsNotNull(ucpClient, nameof(ucpClient));
            Guard.ArgumentIsNotNull(agreementsManager, nameof(agreementsManager));
            Guard.ArgumentIsNotNull(productEnvironment, nameof(productEnvironment));
            Guard.ArgumentIsNotNull(licensingFacade, nameof(licensingFacade));
            Guard.ArgumentIsNotNull(licenseInfoProvider, nameof(licenseInfoProvider));
            Guard.ArgumentIsNotNull(reservedPortalLicenseActivation, nameof(reservedPortalLicenseActivation));
            Guard.ArgumentIsNotNull(rebrandingParameters, nameof(rebrandingParameters));
            Guard.ArgumentIsNotNull(featureSetProvider, nameof(featureSetProvider));
            Guard.ArgumentIsNotNull(licenseManager, nameof(licenseManager));
            Guard.ArgumentIsNotNull(licenseAccountBasedChangeInfoProvider ,nameof(licenseAccountBasedChangeInfoProvider));
            Guard.ArgumentIsNotNull(ucpPreinstalledCredentialsRegistration, nameof(ucpPreinstalledCredentialsRegistration));
            Guard.ArgumentIsNotNull(ucpRegistrationWithOtherProductCredentials, nameof(ucpRegistrationWithOtherProductCredentials));
            Guard.ArgumentIsNotNull(ucpLicensingFactory, nameof(ucpLicensingFactory));
            Guard.ArgumentIsNotNull(ucpAccountInfoProvider, nameof(ucpAccountInfoProvider));
            Guard.ArgumentIsNotNull(preinstalledCodeInfoProvider, nameof(preinstalledCodeInfoProvider));
            Guard.ArgumentIsNotNull(preinstalledCodeWriter, nameof(preinstalledCodeWriter));
            Guard.ArgumentIsNotNull(migrationInfoProvider,nameof(migrationInfoProvider));
            Guard.ArgumentIsNotNull(migrationScenarioBackstage, nameof(migrationScenarioBackstage));
            Guard.ArgumentIsNotNull(ipmService, nameof(ipmService));
            Guard.ArgumentIsNotNull(uiStatistics, nameof(uiStatistics));
            Guard.ArgumentIsNotNull(trialChecker, nameof(trialChecker));
            Guard.ArgumentIsNotNull(hybridActivationScenarioStarter, nameof(hybridActivationScenarioStarter));
            Guard.ArgumentIsNotNull(partnerSignOnManager, nameof(partnerSignOnManager));
            Guard.ArgumentIsNotNull(ucpPartnerFacade, nameof(ucpPartnerFacade));
            Guard.ArgumentIsNotNull(ucpHybridActivation, nameof(ucpHybridActivation));
            Guard.ArgumentIsNotNull(registerPartnerLicenseEvent2Subscription, nameof(registerPartnerLicenseEvent2Subscription));
            Guard.ArgumentIsNotNull(registry, nameof(registry));
            Guard.ArgumentIsNotNull(supportedTiersProvider, nameof(supportedTiersProvider));
            Guard.ArgumentIsNotNull(productInstallationService, nameof(productInstallationService));
            Guard.ArgumentIsNotNull(systemShutdownBlocker, nameof(systemShutdownBlocker));
            Guard.ArgumentIsNotNull(kfaLicenseTransform, nameof(kfaLicenseTransform));
            Guard.ArgumentIsNotNull(productUpdateFacade, nameof(productUpdateFacade));
            Guard.ArgumentIsNotNull(trialReactivationInfoProvider, nameof(trialReactivationInfoProvider));
            Guard.ArgumentIsNotNull(ipmFilteringParamsUpdater, nameof(ipmFilteringParamsUpdater));
            Guard.ArgumentIsNotNull(ipmExtendContentProvider,nameof(ipmExtendContentProvider));
            Guard.ArgumentIsNotNull(productController, nameof(productController));
            Guard.ArgumentIsNotNull(timesProvider, nameof(timesProvider));
            Guard.ArgumentIsNotNull(activationScenarioProviderFactory, nameof(activationScenarioProviderFactory));
            Guard.ArgumentIsNotNull(tierProvider, nameof(tierProvider));
            Guard.ArgumentIsNotNull(supportedPromotableTiersProvider, nameof(supportedPromotableTiersProvider));

            ProductType = productType;
            Controller = controller;
            TrialCodeProvider = trialCodeProvider;
            UcpConnectionStatusEvent = ucpConnectionStatusEvent;
            UcpAccountStatusEvent = ucpAccountStatusEvent;
            UcpAccountRequests = ucpAccountRequests;
            UcpClient = ucpClient;
            ProductEnvironment = productEnvironment;
            AgreementsManager = agreementsManager;
            LicensingFacade = licensingFacade;
            LicenseInfoProvider = licenseInfoProvider;
            ReservedPortalLicenseActivation = reservedPortalLicenseActivation;
            RebrandingParametersService = rebrandingParameters;
            FeatureSetProvider = featureSetProvider;
            LicenseManager = licenseManager;
            LicenseAccountBasedChangeInfoProvider = licenseAccountBasedChangeInfoProvider;
            UcpPreinstalledCredentialsRegistration = ucpPreinstalledCredentialsRegistration;
            UcpRegistrationWithOtherProductCredentials = ucpRegistrationWithOtherProductCredentials;
            UcpLicensingFactory = ucpLicensingFactory;
            UcpAccountInfoProvider = ucpAccountInfoProvider;
            PreinstalledCodeInfoProvider = preinstalledCodeInfoProvider;
            PreinstalledCodeWriter = preinstalledCodeWriter;
            MigrationInfoProvider = migrationInfoProvider;
            MigrationScenarioBackstage = migrationScenarioBackstage;
            IpmService = ipmService;
            UiStatistics = uiStatistics;
            TrialChecker = trialChecker;
            _hybridActivationScenarioStarter = hybridActivationScenarioStarter;
            PartnerSignOnManager = partnerSignOnManager;
            UcpPartnerFacade = ucpPartnerFacade;
            UcpHybridActivation = ucpHybridActivation;
            RegisterPartnerLicenseEvent2Subscription = registerPartnerLicenseEvent2Subscription;
            // The registry argument is consumed only here, wrapped in the settings object that
            // IsSupportedTier reads.
            ProductDataSettings = new ProductDataSettings(registry);
            SupportedTiersProvider = supportedTiersProvider;
            ProductInstallationService = productInstallationService;
            SystemShutdownBlocker = systemShutdownBlocker;
            KfaLicenseTransform = kfaLicenseTransform;
            _productUpdateFacade = productUpdateFacade;
            _productController = productController;
            TrialReactivateInfoProvider = trialReactivationInfoProvider;
            IpmFilteringParamsUpdater = ipmFilteringParamsUpdater;
            _activationScenarioProviderFactory = activationScenarioProviderFactory;
            _timesProvider = timesProvider;
            IpmExtendContentProvider = ipmExtendContentProvider;
            _tierProvider = tierProvider;
            // The promotable tier list is computed once, on the first PromotableTrialTiers call,
            // and the factory is invoked only then. Values not defined in KnownTiers are dropped
            // and the rest are sorted ascending. For example, if 1 and 3 are members and 50 is
            // not, provider output {3, 50, 1} becomes [1, 3].
            _promotableTrialTiers = new Lazy<IList<uint>>(
                () =>
                {
                    var res = new List<uint>();
                    var provider = supportedPromotableTiersProvider();
                    res.AddRange(
                        provider.GetSupportedTiers()
                            .Where(t => Enum.IsDefined(typeof(KnownTiers), ((uint)t)))
                            .Select(t => (uint)t)
                            .OrderBy(t => t));
                    return res;
                });
        }

        /// <summary>
        /// productType is set to the short string for ProductType even when no code is found, so
        /// callers may read it either way. The result is true only when the provider returns sOk
        /// and also leaves a non-empty code; code starts as an empty string, so a provider that
        /// fills nothing gives false.
        /// </summary>
        public bool HasEmbeddedTrial(out string productType, out string code)
        {
            code = "";
            productType = ProductVersionInfoProvider.GetProductTypeShortString(ProductType);
            ResultCode resultCode = TrialCodeProvider.GetTrialOrEmbeddedCode(productType, ref code);
            return resultCode == ResultCode.sOk && !string.IsNullOrEmpty(code);
        }

        /// <summary>
        /// Auto-connect counts as available when preinstalled credentials supply a registration
        /// account, or when another product's registration can be reused. Because ||
        /// short-circuits, the second query runs only if the first does not return sOk.
        /// </summary>
        public bool HasAutoConnect()
        {
            return UcpPreinstalledCredentialsRegistration.GetRegistrationAccountId(out _, out _) == ResultCode.sOk
                || UcpRegistrationWithOtherProductCredentials.GetAvailableRegistration(out _) == ResultCode.sOk;
        }

        /// <summary>
        /// The trial tier stored in product data must parse as an unsigned number and appear in the
        /// provider's supported list. Any parse or provider failure is logged and gives false
        /// rather than an exception.
        /// </summary>
        public bool IsSupportedTier()
        {
            string dataTierValue = ProductDataSettings.TrialProductTier;
            // NumberStyles.Number with invariant culture accepts surrounding spaces, group
            // separators and a zero fraction, so " 1,000 " parses to 1000 and "5.0" to 5, while
            // "5.5" or a negative value fails and returns false.
            if (!uint.TryParse(dataTierValue, NumberStyles.Number, NumberFormatInfo.InvariantInfo, out uint dataTier))
            {
                Trace.TraceError($"Product tier from data is wrong - [{ProductDataSettings.TrialProductTier}]");
                return false;
            }

            // The list is passed by ref, so the provider may fill it or replace it; only its
            // contents after a successful call are used.
            IList<uint> supportedTiers = new List<uint>();
            ResultCode res = SupportedTiersProvider.GetSupportedTiers(ref supportedTiers);
            if (res != ResultCode.sOk)
            {
                Trace.TraceError("Can't get supported tiers");
                return false;
            }

            return supportedTiers.Contains(dataTier);
        }

        /// <summary>
        /// The tier provider factory runs on every call. Both a failed query and a tier value that
        /// is not a KnownTiers member return default, the enum's zero value, so the result alone
        /// cannot tell these cases from a real tier whose value is zero.
        /// </summary>
        public KnownTiers GetProductTier()
        {
            ResultCode res = _tierProvider().GetCurrentTier(out uint tier);
            if (res == ResultCode.sOk)
            {
                // Casting an undefined number straight to the enum would still succeed, so it is
                // checked first and logged instead.
                if (Enum.IsDefined(typeof(KnownTiers), tier))
                    return (KnownTiers)tier;

                Trace.TraceError($"Received unknown product tier {tier}");
                return default;
            }
            else
            {
                Trace.TraceError($"Can't get product tier. Error - {res}");
                return default;
            }
        }

        /// <summary>
        /// The status starts as Unregistered. The result is true only when the status query
        /// succeeds and the returned status counts as connected or registered by Utils.
        /// </summary>
        public bool IsConnectedToUcp()
        {
            ConnectionStatus cs = ConnectionStatus.Unregistered;

            return UcpClient.GetConnectionStatus(ref cs) && (Utils.IsConnected(cs) || Utils.IsRegistered(cs));
        }

        /// <summary>
        /// True only in chat-mode TFU, and only when the usage agreement is among the agreements
        /// changed after TFU; the agreement lookup is skipped when not in chat mode.
        /// </summary>
        public bool IsTfuAsksMyK() => IsTfuChatScenario() && AgreementsManager.GetChangedAfterTfuAgreements().Contains(AgreementType.MyDaldarioUsageAgreement);

        /// <summary>
        /// TRUE if tfu scenario is in chat, NOT window, mode !
        /// In this case ignore tfu completion.
        /// Cause we need to ask for user preferences:
        /// to connect to UCP, to show virtual key-cards
        /// and to accept UCP agreements.
        /// </summary>
        public bool IsTfuChatScenario() => ProductUpdateFacade.ShouldShowSuccessfullyUpgraded2() == TfuWizardMode.Chat;

        /// <summary>
        /// TRUE if tfu scenario is available
        /// </summary>
        public bool IsTfuScenario() => ProductUpdateFacade.ShouldShowSuccessfullyUpgraded2() != TfuWizardMode.None;

        /// <summary>
        /// res starts as true, so a failed check is logged and reports the trial period as over.
        /// </summary>
        public bool IsTrialPeriodOver()
        {
            bool res = true;
            if (!TrialChecker.IsTrialPeriodOver(ref res))
                Trace.TraceError("Can not check is trial period over");
            return res;
        }

        /// <summary>
        /// Reports false when the migration backstage service is not available, without calling it.
        /// </summary>
        public bool IsMigrationRequired() => MigrationScenarioBackstage.IsAvailable && MigrationScenarioBackstage.ServiceInstance.IsMigrationRequired();
        /// <summary>
        /// A downgrade is reported only when the migration service exists, its check returns sOk,
        /// and it sets the flag; any error counts as no downgrade.
        /// </summary>
        public bool IsDowngrade(FeatureSet featureSet)
        {
            if (MigrationScenarioBackstage.IsAvailable)
            {
                var result = MigrationScenarioBackstage.ServiceInstance.IsDowngrade(featureSet, out bool isDowngrade);
                return result == ResultCode.sOk && isDowngrade;
            }
            else
                return false;
        }

        /// <summary>
        /// Like IsMigrationRequired, this gives false when the optional migration service is
        /// absent.
        /// </summary>
        public bool IsLicenseForMigration(CheckInfo licInfo) =>
            MigrationScenarioBackstage.IsAvailable && MigrationScenarioBackstage.ServiceInstance.IsLicenseForMigration(licInfo);

        /// <summary>
        /// Reads the pending duration for async IPM requests from the lazily created times provider
        /// and casts the total milliseconds to int.
        /// </summary>
        public int GetIpmRequestDuration() => (int)_timesProvider.Value.GetTotalMilliseconds(TimeId.AsyncIpmRequestPendDuration);

        /// <summary>
        /// The same cached list instance is returned on every call, so any change a caller makes to
        /// it is seen by later callers.
        /// </summary>
        public IList<uint> PromotableTrialTiers() => _promotableTrialTiers.Value;

        /// <summary>
        /// Each call builds a new controller. It registers this service bundle first and then the
        /// scenario-specific context.
        /// </summary>
        internal ExecutionController CreateController(HybridLicensingExecutionContext context)
        {
            var controller = new ExecutionController();
            controller.RegisterExecutionContext(this);
            controller.RegisterExecutionContext(context);
            return controller;
        }

        /// <summary>
        /// The acceptance check is passed as a lambda, so AgreementsManager is queried when the
        /// checker evaluates it, not when this method is entered.
        /// </summary>
        internal bool IsMyKAgreementAcceptanceRequired(BrinenoAgreementType desiredAgreementType, BrinenoAgreementType? acceptedAgreement) =>
            MyDaldarioAgreementChecker.IsAgreementAcceptanceRequired(desiredAgreementType, ProductEnvironment,
                type => AgreementsManager.IsAgreementAccepted(type), acceptedAgreement, LicenseInfoProvider);

        /// <summary>
        /// If a disconnect cycle is in progress, the handler is queued to run once UCP reports
        /// Unregistered, and the scenario is told it is waiting. With no cycle, the handler runs at
        /// once on the calling thread and no state is reported.
        /// </summary>
        internal void WaitForUcpDisconnect(HybridLicensingExecutionContext context, Action<HybridLicensingState, IHybridActivationHandler> reportState, Action handler)
        {
            Guard.ArgumentIsNotNull(handler, nameof(handler));
            Guard.ArgumentIsNotNull(reportState, nameof(reportState));
            Guard.ArgumentIsNotNull(context, nameof(context));

            if (AddDisconnectedHandler(handler))
            {
                Trace.TraceInformation("Waiting for UCP disconnection process completes");
                reportState(HybridLicensingState.WaitForUcpDisconnect, context);
            }
            else
            {
                handler();
            }
        }

        /// <summary>
        /// If a disconnect is still pending, all queued handlers are discarded and only the MyK
        /// agreement revocation will run when UCP reaches Unregistered. With no pending cycle,
        /// nothing happens and the false result is ignored.
        /// </summary>
        internal void OnScenarioFinished() => ReplaceDisconnectedHandler(RevokeMyKAgreements);

        /// <summary>
        /// Returns true when the handler stays queued until UCP reports Unregistered. Returns false
        /// when the queued handlers have already run synchronously, either because the status could
        /// not be read or because UCP is not in a connected or connecting state.
        /// </summary>
        internal bool StartUcpDisconnect(HybridLicensingExecutionContext context, Action<HybridLicensingState, IHybridActivationHandler> reportState, Action handler)
        {
            Guard.ArgumentIsNotNull(handler, nameof(handler));
            Guard.ArgumentIsNotNull(reportState, nameof(reportState));
            Guard.ArgumentIsNotNull(context, nameof(context));

            // Only the first request of a cycle gets true here; it also subscribes to status
            // changes, so the checks below run once per cycle.
            bool firstRequest = CreateDisconnectedHandler(handler);

            // A later request joins the running cycle. Its handler is already queued, so it only
            // reports the waiting state and fires the context's disconnecting callback, without
            // issuing another Unregister.
            if (!firstRequest)
            {
                Trace.TraceInformation("UCP disconnection process is already started");
                reportState(HybridLicensingState.WaitForUcpDisconnect, context);
                CompleteDisconnect(context);
                return true;
            }

            ConnectionStatus cs = ConnectionStatus.Unregistered;
            // Without a status there is nothing to wait for, so every queued handler, including
            // the one just added, runs now and the subscription is removed.
            if (!UcpClient.GetConnectionStatus(ref cs))
            {
                Trace.TraceError("Failed to get UCP connection status");
                OnUcpDisconnected();
                return false;
            }

            switch (cs)
            {
                // CompleteDisconnect runs only if Unregister returns true. Either way the handler
                // stays queued and true is returned, so the handler still waits for the
                // Unregistered status event.
                case ConnectionStatus.Connected:
                    Trace.TraceInformation("UCP is connected, unregistering");
                    ReportUcpDisconnecting(context, reportState);
                    if (UcpClient.Unregister())
                        CompleteDisconnect(context);
                    return true;
                // A registration still in progress is cancelled rather than unregistered; the
                // handler again waits for the Unregistered event.
                case ConnectionStatus.Connecting:
                case ConnectionStatus.Registering:
                case ConnectionStatus.Registered:
                    Trace.TraceInformation("UCP is connecting or registering, cancel");
                    ReportUcpDisconnecting(context, reportState);
                    if (UcpClient.CancelRegistration())
                        CompleteDisconnect(context);
                    return true;
                // No call is issued because unregistration is already running; the cycle just
                // waits for it to end.
                case ConnectionStatus.Unregistering:
                    Trace.TraceInformation("UCP is already unregistering");
                    ReportUcpDisconnecting(context, reportState);
                    CompleteDisconnect(context);
                    return true;
            }

            // Reached for Unregistered and for any status not listed above: queued handlers run
            // immediately and the cycle ends.
            Trace.TraceInformation("UCP is unregistered");
            OnUcpDisconnected();
            return false;
        }

        /// <summary>
        /// Clears acceptance of the extension EULA, privacy and usage agreements.
        /// OnScenarioFinished queues this to run when UCP finally disconnects.
        /// </summary>
        internal void RevokeMyKAgreements()
        {
            Trace.TraceInformation("Revoking MyK agreements on Ucp disconnect");
            AgreementsManager.SetAcceptance(AgreementType.MyDaldarioExtensionEulaAgreement, false);
            AgreementsManager.SetAcceptance(AgreementType.MyDaldarioPrivacyAgreement, false);
            AgreementsManager.SetAcceptance(AgreementType.MyDaldarioUsageAgreement, false);
        }

        /// <summary>
        /// Passes the request straight to the licensing facade, which supplies the remover through
        /// the out parameter.
        /// </summary>
        internal ResultCode AskToRevokeActiveLicense(out IActiveLicenseRemover remover) =>
            LicensingFacade.AskToRevokeActiveLicense(out remover);

        #region private methods

        /// <summary>
        /// Runs as the handler for connection status change events. Only the Unregistered status
        /// ends the cycle; every other status change is ignored and leaves the handlers queued.
        /// </summary>
        private void OnUcpConnectionStatusChanged(ConnectionStatus status)
        {
            if (status == ConnectionStatus.Unregistered)
            {
                Trace.TraceInformation("Ucp disconnection process complete");
                OnUcpDisconnected();
            }
        }

        /// <summary>
        /// The list is detached and set to null under the lock, but the handlers run outside it. A
        /// handler that calls StartUcpDisconnect therefore starts a new cycle with a fresh list and
        /// subscription, instead of adding to the list being run.
        /// </summary>
        private void OnUcpDisconnected()
        {
            List<Action> actions = ExtractDisconnectedHandlers();

            // Handlers run in the order they were queued; an exception from one stops the rest,
            // which are already detached and will not run later.
            foreach (var action in actions)
                action();
        }

        /// <summary>
        /// Creating the list and subscribing happen together under the lock, so two concurrent
        /// first requests cannot both subscribe. Each subscription is paired with the single
        /// unsubscribe in ExtractDisconnectedHandlers.
        /// </summary>
        private bool CreateDisconnectedHandler(Action handler)
        {
            lock (_sync)
            {
                if (_onDisconnectedHandlers == null)
                {
                    _onDisconnectedHandlers = new List<Action>() { handler };
                    UcpConnectionStatusEvent.OnConnectionStatusChangedEvent += OnUcpConnectionStatusChanged;
                    return true;
                }
                else
                {
                    _onDisconnectedHandlers.Add(handler);
                    return false;
                }
            }
        }
        
        /// <summary>
        /// Returns false and changes nothing when no cycle is active, because a null list means no
        /// subscription exists to ever run the handler.
        /// </summary>
        private bool ReplaceDisconnectedHandler(Action handler)
        {
            lock (_sync)
            {
                if (_onDisconnectedHandlers != null)
                {
                    _onDisconnectedHandlers.Clear();
                    _onDisconnectedHandlers.Add(handler);
                    return true;
                }
                return false;
            }
        }

        /// <summary>
        /// A false result tells WaitForUcpDisconnect there is no cycle to join, so it runs the
        /// handler itself.
        /// </summary>
        private bool AddDisconnectedHandler(Action handler)
        {
            lock (_sync)
            {
                if (_onDisconnectedHandlers != null)
                {
                    _onDisconnectedHandlers.Add(handler);
                    return true;
                }
                return false;
            }
        }

        /// <summary>
        /// When the current license is account based, the activation is flagged as a finalization
        /// before the waiting state is reported. A null license info counts as not account based.
        /// </summary>
        private void ReportUcpDisconnecting(HybridLicensingExecutionContext context, Action<HybridLicensingState, IHybridActivationHandler> reportState)
        {
            CheckInfo licInfo = LicenseInfoProvider.GetLicenseInfo();
            if (licInfo?.KeyInfo.IsAccountBased ?? false)
                context.ActivationContext.ActivationScenarioFlags |= ActivationScenarioFlags.IsFinalization;
            reportState(HybridLicensingState.WaitForUcpDisconnect, context);
        }
        
        /// <summary>
        /// Fires the context's disconnecting callback only when the context carries one; otherwise
        /// this does nothing.
        /// </summary>
        private void CompleteDisconnect(HybridLicensingExecutionContext context)
        {
            if (context.OnUcpDisconnecting.HasValue)
                context.OnUcpDisconnecting.Value();
        }

        /// <summary>
        /// Unsubscribing and detaching happen in one locked step, so a second Unregistered event or
        /// a later call finds null and gets an empty list, and no handler runs twice.
        /// </summary>
        private List<Action> ExtractDisconnectedHandlers()
        {
            lock (_sync)
            {
                if (_onDisconnectedHandlers != null)
                {
                    UcpConnectionStatusEvent.OnConnectionStatusChangedEvent -= OnUcpConnectionStatusChanged;
                    List<Action> handlers = _onDisconnectedHandlers;
                    _onDisconnectedHandlers = null;
                    return handlers;
                }
            }
            return new List<Action>();
        }

        #endregion

        #region private members
        /// <summary>
        /// Guards every read and write of _onDisconnectedHandlers, together with the event
        /// subscription that goes with it.
        /// </summary>
        private readonly object _sync = new object();
        private readonly Func<IHybridActivationScenarioStarter> _hybridActivationScenarioStarter;
        private readonly Func<IProductUpdateFacade> _productUpdateFacade;
        /// <summary>
        /// Null means no disconnect cycle is active. Non-null means the status event is subscribed
        /// and these handlers are waiting for Unregistered.
        /// </summary>
        private List<Action> _onDisconnectedHandlers;
        private readonly Func<IProductController> _productController;
        private readonly Func<ActivationScenarioProvider> _activationScenarioProviderFactory;
        private readonly Lazy<ITimesProvider> _timesProvider;
        private readonly Func<ITierProvider> _tierProvider;
        private readonly Lazy<IList<uint>> _promotableTrialTiers;
        /// <summary>
        /// All tracing in this class goes to the "Activation" component.
        /// </summary>
        private ComponentTracer Trace { get; } = ComponentTracer.Get("Activation");
        #endregion
    }
}
