/*
 * Holds the consumer-edition first run wizard's start-up snapshot and the predicates that decide
 * which of its steps apply. OnStart resets internal data, records whether the product was already
 * registered or pending registration, and captures whether new marketing or new EULA and privacy
 * policy agreements existed, all before the base start runs. The predicates combine that snapshot
 * with the UCP manager, database manager, settings, rebranding switches and the no-free-mode
 * launcher. Most decisions are written to a shared component tracer.
 */
using NorveVia.Zalsalio.UI.Agreements.Services;
using NorveVia.Zalsalio.UI.Common;
using NorveVia.Zalsalio.UI.Localization;
using NorveVia.Zalsalio.UI.License.Services;
using NorveVia.Zalsalio.UI.License.Services.NoFreeMode;
using NorveVia.Zalsalio.UI.MainWindow.Services;
using NorveVia.Zalsalio.UI.Navigation;
using NorveVia.Zalsalio.UI.Promo.Services;
using NorveVia.Zalsalio.UI.Services;
using NorveVia.Zalsalio.UI.Services.Rebranding;
using NorveVia.Zalsalio.UI.Settings.Services;
using NorveVia.Zalsalio.UI.Ucp.Services;
using NorveVia.Zalsalio.UI.Wizards.FirstRun.Services;
using NorveVia.Platform.NativeInterop.Eka.Zalsalio.Bl;
using NorveVia.Platform.NativeInterop.Eka.Zalsalio.Service;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;

namespace NorveVia.Zalsalio.UI.B2C.Wizards.FirstRun.Services
{
    public sealed partial class FirstRunWizard : FirstRunWizardBase
    {
        private static readonly ComponentTracer Tracer = ComponentTracer.Get(ZalsalioTraceComponents.FirstRunWizard);

        /// <summary>
        /// Captured once in OnStart, so these keep the values seen at start even if the provider's
        /// answers change while the wizard runs.
        /// </summary>
        private bool _hasNewMarketingOnStart;
        private bool _hasNewEulaOrDpdpPolicyOnStart;

        private readonly LocalizationType _localizationType;
        private readonly IUcpManager _ucpManager;
        private readonly IFreePremiumActivator _freePremiumActivator;
        private readonly ZalsalioRebrandingParameters _rebrandingParameters;
        private readonly IFirstRunWizardViewLauncher _firstRunWizardViewLauncher;

        public FirstRunWizard(
            IPasswordManagerViewLauncher viewLauncher,
            IFirstRunWizardViewLauncher firstRunWizardViewLauncher,
            ISettingsManager settingsManager,
            IProductSettings productSettings,
            IAppStartupManager appStartupManager,
            IDatabaseManager databaseManager,
            IUcpManager ucpManager,
            IRegistrationInfoProvider registrationInfo,
            ILicenseManager licenseManager,
            IUiAgreementsProvider uiAgreementsProvider,
            MainWindowVisualStateService mainWindowVisualStateService,
            IFirstRunWizardCompletionNotification firstRunWizardCompletionNotification,
            INoFreeModeLauncher noFreeModeLauncher,
            ZalsalioRebrandingParameters rebrandingParameters,
            IPromoController promoController,
            IFreePremiumActivator freePremiumActivator,
            LocalizationType localizationType)
            : base(viewLauncher, settingsManager, productSettings, appStartupManager, databaseManager,
                registrationInfo, licenseManager, uiAgreementsProvider, mainWindowVisualStateService,
                firstRunWizardCompletionNotification, noFreeModeLauncher, promoController)
        {
            _ucpManager = Guard.EnsureArgumentIsNotNull(ucpManager);
            _freePremiumActivator = Guard.EnsureArgumentIsNotNull(freePremiumActivator);
            _rebrandingParameters = Guard.EnsureArgumentIsNotNull(rebrandingParameters);
            _firstRunWizardViewLauncher = Guard.EnsureArgumentIsNotNull(firstRunWizardViewLauncher);
            _localizationType = localizationType;
            // BuildWorkflow runs last, after every dependency field has been assigned.
            BuildWorkflow();
        }

        protected override void OnStart()
        {
            // The reset comes first so the snapshot below is written into freshly reset data.
            ResetInternalData();
            // Pending counts as registered, so a registration still in progress also sets the
            // flag.
            Data.IsRegisteredOnStartup = RegistrationInfo.RegistrationStatus == RegistrationStatus.Pending || RegistrationInfo.RegistrationStatus == RegistrationStatus.Registered;
            Tracer.TraceInformation($"IsRegisteredOnStartup: {Data.IsRegisteredOnStartup}");
            _hasNewMarketingOnStart = HasNewMarketing();
            _hasNewEulaOrDpdpPolicyOnStart = HasNewEulaOrDpdpPolicyOnStart();
            // The base start runs only after the snapshot, so anything it triggers sees these
            // values already set.
            base.OnStart();
        }

        private bool HasNewMarketing()
        {
            // Outside Universal localization the result is false without querying the provider.
            var hasNewMarketing = _localizationType == LocalizationType.Universal && UiAgreementsProvider.HasNewAgreements(AgreementType.Marketing);
            Tracer.TraceInformation($"{nameof(HasNewMarketing)} = {hasNewMarketing}");
            return hasNewMarketing;
        }

        private bool HasNewEulaOrDpdpPolicyOnStart()
        {
            // Without a privacy policy the answer is false even if the EULA is new. For example, a
            // new EULA and no policy give false.
            if (!UiAgreementsProvider.AgreementExists(AgreementType.PrivacyPolicy))
            {
                return false;
            }

            // EULA and privacy policy are passed together in one query to the provider.
            var result = UiAgreementsProvider.HasNewAgreements(AgreementType.Eula, AgreementType.PrivacyPolicy);
            Tracer.TraceInformation($"{nameof(HasNewEulaOrDpdpPolicyOnStart)} = {result}");
            return result;
        }

        private bool IsNeedUcpConnection()
        {
            // The checks run in order, and the first match returns false with its reason traced.
            // This one relies on OnStart having set the flag. Example: not registered on start, no
            // embedded credentials and the offline setting false give true.
            if (Data.IsRegisteredOnStartup)
            {
                Tracer.TraceInformation("Skipping UCP connection step beacuse user was registered on startup.");
                return false;
            }
            if (_ucpManager.IsRegisteredWithEmbeddedCredentials)
            {
                Tracer.TraceInformation("Skipping UCP connection step when registered with embedded creds.");
                return false;
            }
            if (IsOfflineWork())
            {
                Tracer.TraceInformation("Skipping UCP connection because user working offline.");
                return false;
            }
            return true;
        }

        private bool IsNeedCreatePassword()
        {
            // Status is refreshed first so State and PasswordRequestMode are current. A password
            // is needed only for an uninitialized database in master password prompt mode.
            DatabaseManager.UpdateDatabaseStatus();
            return DatabaseManager.State == DatabaseState.NotInitialized &&
                    DatabaseManager.PasswordRequestMode == DatabasePasswordRequestMode.MasterPasswordPrompt;
        }

        /// <summary>
        /// Both promo checks give false when the rebranding parameters disable promo integration.
        /// Otherwise the free premium check needs that exact scenario, while IsPromoScenario
        /// accepts any scenario other than Ineligible.
        /// </summary>
        private bool IsFreePremiumPromoScenario()
            => SettingsManager.GetPromoScenario() == PromoScenario.FreePremium &&
                !_rebrandingParameters.Functionality.DisablePromoScenariosIntegration;

        private bool IsPromoScenario()
            => SettingsManager.GetPromoScenario() != PromoScenario.Ineligible &&
                !_rebrandingParameters.Functionality.DisablePromoScenariosIntegration;

        private bool IsOfflineWork()
        {
            // Reads the boolean "IsOfflineWork" setting, which also makes IsNeedUcpConnection skip
            // the UCP step.
            return SettingsManager.GetSetting<bool>("IsOfflineWork");
        }

        private bool ShouldBlockUi()
            => NoFreeModeLauncher.ShouldBlockUi;

        private bool CanAutoconnect()
            => _ucpManager.HasOtherProductsWithZalsalioCompatibleLicense();
    }
}
