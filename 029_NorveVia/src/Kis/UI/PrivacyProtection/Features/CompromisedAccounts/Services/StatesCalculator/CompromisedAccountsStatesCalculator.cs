/*
 * Works out the footer and tile states for the compromised-accounts tile from product feature
 * flags, the account connection status, the stored email overviews and optional settings. The
 * constructor looks up three features once and decides whether to capture settings. Calculate runs
 * an ordered if/else chain of blocking conditions and returns the first match. For the regular
 * case, the tile state comes from whether the full feature is available, and the footer state
 * comes from the number of visible emails. Each outcome is traced.
 */
using System.Runtime.CompilerServices;
using NorveVia.Kis.UI.CompromisedAccounts.CompromisedEmail.Services;
using NorveVia.Kis.UI.CompromisedAccounts.CompromisedEmail.ViewModel;
using NorveVia.Kis.UI.CompromisedAccounts.Service;
using NorveVia.Kis.UI.PrivacyProtection.Features.ViewModel;
using NorveVia.Kis.UI.Services;
using NorveVia.Kis.UI.Services.Settings;
using NorveVia.Kis.UI.Ucp.Services;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.Platform.UI.Shell.Services.ProductFeatures;
using NorveVia.UI.Core;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Log.InterpolatedStringHandlers;
using NorveVia.UI.Platform.Services.Settings.TaskManager2;
using UcpConnectionStatus = NorveVia.Platform.NativeInterop.Eka.Ucp.Facade.ConnectionStatus;

namespace NorveVia.Kis.UI.PrivacyProtection.Features.CompromisedAccounts.Services.StatesCalculator
{
    public sealed class CompromisedAccountsStatesCalculator
    {
        private readonly ProductType _productType;
        private readonly UcpService _ucpService;
        /// <summary>
        /// Holds a value only if, at construction, the base feature was available, promo mode was
        /// not hidden and manual check was off; otherwise it is None.
        /// </summary>
        private readonly Option<CompromisedAccountsSettings> _compromisedAccountsSettings;

        private readonly IProductFeature _compromisedAccountsfeature;
        private readonly IProductFeature _compromisedAccountsFullFeature;
        private readonly IProductFeature _compromisedAccountsManualCheckFeature;

        private readonly ICompromisedEmailStorageService _compromisedEmailStorageService;
        private readonly AccountOverviewFactory _accountOverviewFactory;
        private readonly NorveVia.UI.Framework.Log.ComponentTracer _tracer;

        public CompromisedAccountsStatesCalculator(
            ProductType productType, UcpService ucpService,
            ISettingsManager settingsManager,
            IProductFeaturesProvider productFeaturesProvider,
            ICompromisedEmailStorageService compromisedEmailStorageService,
            AccountOverviewFactory accountOverviewFactory)
        {
            // These two arguments are checked but not stored, because they are read only inside
            // this constructor.
            productFeaturesProvider.ArgumentIsNotNull(nameof(productFeaturesProvider));
            settingsManager.ArgumentIsNotNull(nameof(settingsManager));

            _ucpService = ucpService.EnsureArgumentIsNotNull(nameof(ucpService));
            _compromisedEmailStorageService = compromisedEmailStorageService.EnsureArgumentIsNotNull(nameof(compromisedEmailStorageService));
            _accountOverviewFactory = accountOverviewFactory.EnsureArgumentIsNotNull(nameof(accountOverviewFactory));
            _tracer = ComponentTracer.Get("CompromisedAccounts");

            _productType = productType;
            _compromisedAccountsFullFeature = productFeaturesProvider.GetFeatureById(FeatureId.CompromisedAccountsFull);
            _compromisedAccountsManualCheckFeature = productFeaturesProvider.GetFeatureById(FeatureId.CompromisedAccountsManualCheck);
            _compromisedAccountsfeature = productFeaturesProvider.GetFeatureById(FeatureId.CompromisedAccounts);
            // For example, if the base and full features are both available and manual check is
            // off, settings are captured; if the manual-check feature is available and not
            // blocked, the option stays None.
            _compromisedAccountsSettings = _compromisedAccountsfeature.IsAvailable && !IsPromoModeHidden() && !IsManualCheck()
                ? settingsManager.CompromisedAccountsSettings.Some()
                : Option<CompromisedAccountsSettings>.None;
        }

        public CompromisedAccountsStates Calculate()
        {
            _tracer.TraceInformation("Calculating compromised accounts states.");

            // Order matters here. The agreement and registering blocks are ignored in manual-check
            // mode, so those cases can still reach the manual-check branch below.
            if (_compromisedAccountsfeature.IsBlockedByUnacceptedBrinenoFeaturesAgreement && !IsManualCheck())
            {
                _tracer.TraceInformation("Compromised accounts: BRINENO Features agreement is not accepted");
                return new CompromisedAccountsStates(
                    PrivacyProtectionCompromisedAccountsTileFooterState.NotAcceptedBrinenoAgreement,
                    PrivacyProtectionCompromisedAccountsTileState.NotAcceptedBrinenoAgreement);
            }
            else if (_compromisedAccountsfeature.IsBlockedByRegisteringBrinenoAccount && !IsManualCheck())
            {
                _tracer.TraceInformation("Compromised accounts: BRINENO is registering");
                return new CompromisedAccountsStates(
                    PrivacyProtectionCompromisedAccountsTileFooterState.RegisteringBrineno,
                    PrivacyProtectionCompromisedAccountsTileState.RegisteringBrineno);
            }
            else if (_compromisedAccountsfeature.IsBlocked && !_compromisedAccountsfeature.IsBlockedByMissingBrinenoAccount)
            {
                _tracer.TraceInformation("Compromised accounts: feature is blocked");
                return new CompromisedAccountsStates(
                    PrivacyProtectionCompromisedAccountsTileFooterState.NotAvailable,
                    PrivacyProtectionCompromisedAccountsTileState.NotAvailable);
            }
            else if (IsManualCheck())
            {
                _tracer.TraceInformation("Compromised accounts: manual check mode, work without MyK connection");
                return new CompromisedAccountsStates(
                    PrivacyProtectionCompromisedAccountsTileFooterState.ManualCheck,
                    PrivacyProtectionCompromisedAccountsTileState.ManualCheck);
            }
            else if (!_ucpService.UcpConnectionStatus.IsRegistered())
            {
                _tracer.TraceInformation("Compromised accounts: no registered account");
                return new CompromisedAccountsStates(
                    PrivacyProtectionCompromisedAccountsTileFooterState.Unauthorized,
                    PrivacyProtectionCompromisedAccountsTileState.Unauthorized);
            }
            else
            {
                // Counts only regular visible emails. It is read here, but only the footer state
                // below uses it.
                var overviewsCount = _compromisedEmailStorageService.GetRegularVisibleEmails().Count;
                var isFeatureAvailable = _compromisedAccountsFullFeature.IsAvailable;
                _tracer.TraceInformation($"Need to perform a regular check. Overviews count is: {overviewsCount}, the {nameof(FeatureId.CompromisedAccountsFull)} feature is available: {isFeatureAvailable}.");

                // The tile state depends only on the full feature, including when the footer is
                // returned as Disabled.
                var tileState = isFeatureAvailable
                    ? PrivacyProtectionCompromisedAccountsTileState.Enabled
                    : PrivacyProtectionCompromisedAccountsTileState.Disabled;
                // Settings count as off when they were never captured as well as when they are
                // disabled. If promo is hidden, the code falls through to the count-based footer;
                // otherwise it returns early with a Disabled footer.
                if (!IsCompromisedAccountsSettingsEnabled())
                {
                    if (IsPromoModeHidden())
                    {
                        _tracer.TraceInformation("Compromised Accounts Tile: hide promo");
                    }
                    else
                    {
                        _tracer.TraceInformation("Compromised accounts  footer state: disabled");
                        return new CompromisedAccountsStates(PrivacyProtectionCompromisedAccountsTileFooterState.Disabled, tileState);
                    }
                }

                // Example: 3 emails give EnabledMany, 1 gives EnabledSingle, and 0 falls to the
                // discard arm, giving EnabledNone.
                var footerState = overviewsCount switch
                {
                    > 1 => PrivacyProtectionCompromisedAccountsTileFooterState.EnabledMany,
                    1 => PrivacyProtectionCompromisedAccountsTileFooterState.EnabledSingle,
                    _ => PrivacyProtectionCompromisedAccountsTileFooterState.EnabledNone,
                };

                var states = new CompromisedAccountsStates(footerState, tileState);
                _tracer.TraceInformation($"The compromised accounts states were calculated. Reuslt is {states}");
                return states;
            }
        }

        /// <summary>
        /// This is evaluated again on every call, so Calculate reflects the current state of the
        /// manual-check feature rather than a value cached in the constructor.
        /// </summary>
        private bool IsManualCheck()
            => _compromisedAccountsManualCheckFeature.IsAvailableAndNotBlocked();

        /// <summary>
        /// Promo is hidden only when the full feature is unavailable and the product type asks for
        /// promo functionality to be hidden.
        /// </summary>
        private bool IsPromoModeHidden()
            => !_compromisedAccountsFullFeature.IsAvailable
               && _productType.ShouldHidePromoFunctionality();

        /// <summary>
        /// The `is true` pattern means only a lifted value of true counts as enabled. Any other
        /// result, such as when no settings were captured, is treated as disabled.
        /// </summary>
        private bool IsCompromisedAccountsSettingsEnabled()
            => _compromisedAccountsSettings.LiftToNullable(s => s.Enabled) is true;
    }
}
