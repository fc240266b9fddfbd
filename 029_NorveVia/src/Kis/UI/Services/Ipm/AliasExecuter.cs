/*
 * Translates alias strings into UI navigation, purchase commands or feature-tile jumps, and
 * reports each alias as a UrlNavigationResult. The constructor fills two case-insensitive lookup
 * tables. Both hold lambdas over the injected dependencies: one takes an item and a purchase
 * scenario, the other also takes a parameter dictionary. TryExecuteAlias hands the lookup to
 * TryExecuteAliasWithoutStatistics, then sends a statistics event and opens the wrong-alias page
 * when navigation fails. The lambdas share a few private helpers that turn an action into a
 * result, either without a check, behind a feature or tile visibility check, or by blocking on an
 * asynchronous navigation.
 */
using System;
using System.Collections.Generic;
using NorveVia.Kis.BL.Contracts.Account;
using NorveVia.Kis.BL.Contracts.Account.Models;
using NorveVia.Kis.Core.Shared.Settings.Enums;
using NorveVia.Kis.UI.Settings.View.Interface;
using NorveVia.Kis.UI.Services.Search.Mappers;
using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Ipm;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.Platform.UI.Shell.Services.ProductFeatures;
using NorveVia.Kis.UI.Services.Rebranding;
using NorveVia.Kis.UI.Reporting.ViewModel;
using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.Kis.UI.Ucp.Services;
using NorveVia.UI.Framework.Extensions.Objects;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Common.Ipm;
using NorveVia.UI.Common.Services;
using NorveVia.UI.Common.Services.Purchase.Scenarios;
using NorveVia.UI.Common.Statistic.UiEventStatistics;
using NorveVia.UI.Common.StringPatternValidator;
using NorveVia.UI.Core.Shared.Ipm;
using NorveVia.UI.Core.Validation;
using NorveVia.UI.Core.Validation.Url;
using NorveVia.UI.Platform.Services.Statistics.UiEventStatistics;
using NorveVia.UI.Platform.Services.Reports;

namespace NorveVia.Kis.UI.Services.Ipm
{
    public sealed partial class AliasExecuter : IAliasExecuter
    {
        /// <summary>
        /// Supplies, for each FeatureCardTileType, both the visibility provider and the navigation
        /// action, so tile aliases need no other dependency.
        /// </summary>
        private readonly Kis.UI.Services.Search.Mappers.FeatureCardInfoMapper _featureCardInfoMapper;
        /// <summary>
        /// The Lazy wrappers on this and the other fields defer creating each service until an
        /// alias first reads its Value.
        /// </summary>
        private readonly Lazy<Kis.UI.Services.IProductFeaturesProvider> _productFeatures;
        private readonly Lazy<IUiEventSender> _uiEventSender;
        private readonly Lazy<NorveVia.UI.Platform.Services.Statistics.UiEventStatistics.KisUiEventFactory> _kisUiEventFactory;
        private readonly IValidatorBuilder<UrlValidationError> _urlValidator;
        private readonly Lazy<IIpmViewLauncher> _ipmViewLauncher;
        /// <summary>
        /// Keys are compared with InvariantCultureIgnoreCase, so "ActivateProduct",
        /// "activateproduct" and "ACTIVATEPRODUCT" all reach the same entry. The first lambda
        /// argument is the item string and the second is the purchase scenario.
        /// </summary>
        private readonly Dictionary<string, Func<string, PurchaseScenario, UrlNavigationResult>> _actions =
            new Dictionary<string, Func<string, PurchaseScenario, UrlNavigationResult>>(StringComparer.InvariantCultureIgnoreCase);

        /// <summary>
        /// Same comparer as _actions. Four keys (buy, sellscreen, marketplace,
        /// MarketplaceProductPopup) exist in both tables, so the same alias has an entry that
        /// accepts parameters and one that does not.
        /// </summary>
        private readonly Dictionary<string, Func<string, IDictionary<string, object>, PurchaseScenario, UrlNavigationResult>> _parametrizedActions =
            new Dictionary<string, Func<string, IDictionary<string, object>, PurchaseScenario, UrlNavigationResult>>(StringComparer.InvariantCultureIgnoreCase);

        /// <summary>
        /// Static, so every instance writes to the same "Ipm" tracer.
        /// </summary>
        private static readonly ComponentTracer _trace = ComponentTracer.Get("Ipm");

        /// <summary>
        /// Several dependencies are not stored in fields. They are captured by the lambdas
        /// registered below, so they live as long as the two dictionaries do.
        /// </summary>
        public AliasExecuter(FeatureCardInfoMapper featureCardMapper,
                             ShellNavigationController shellNavigationController,
                             Func<IDetailedLicenseStateProvider> licenseStatesProviderFactory,
                             BrinenoPortalRedirector brinenoPortalRedirector,
                             ProductUrlProvider productUrlProvider,
                             ProductEnvironment productEnvironment,
                             PurchaseCommandExecuter purchaseCommandExecuter,
                             Lazy<IProductFeaturesProvider> productFeatures,
                             ProductType productType,
                             IRebrandingParameters rebrandingParameters,
                             Lazy<IUiEventSender> uiEventSender,
                             Lazy<KisUiEventFactory> kisUiEventFactory,
                             ValidatorsFactory validatorsFactory,
                             Lazy<IIpmViewLauncher> ipmViewLauncher,
                             Lazy<IpmNewsProvider> newsProvider)
        {
            // These dependencies are used only inside lambdas, so checking them here makes a null
            // fail at construction rather than the first time a matching alias runs.
            Guard.ArgumentIsNotNull(shellNavigationController, nameof(shellNavigationController));
            Guard.ArgumentIsNotNull(licenseStatesProviderFactory, nameof(licenseStatesProviderFactory));
            Guard.ArgumentIsNotNull(productEnvironment, nameof(productEnvironment));
            Guard.ArgumentIsNotNull(productUrlProvider, nameof(productUrlProvider));
            Guard.ArgumentIsNotNull(purchaseCommandExecuter, nameof(purchaseCommandExecuter));
            Guard.ArgumentIsNotNull(newsProvider, nameof(newsProvider));

            _featureCardInfoMapper = Guard.EnsureArgumentIsNotNull(featureCardMapper, nameof(featureCardMapper));
            _productFeatures = Guard.EnsureArgumentIsNotNull(productFeatures, nameof(productFeatures));
            _uiEventSender = Guard.EnsureArgumentIsNotNull(uiEventSender, nameof(uiEventSender));
            _kisUiEventFactory = Guard.EnsureArgumentIsNotNull(kisUiEventFactory, nameof(kisUiEventFactory));
            // Only the URL validator is kept from the factory. TryExecuteAlias uses it to decide
            // whether a failed alias gets reported.
            _urlValidator = Guard.EnsureArgumentIsNotNull(validatorsFactory, nameof(validatorsFactory)).Url();
            _ipmViewLauncher = Guard.EnsureArgumentIsNotNull(ipmViewLauncher, nameof(ipmViewLauncher));


            // The incoming scenario is forwarded to the shell, so the activation wizard sees the
            // caller's purchase context.
            _actions["freeactivate"] =
                (item, scenario) => Navigate(() => shellNavigationController.ShowActivationScenarioWizard(scenario));

            _actions["extendprotection"] =
                (item, scenario) => Navigate(() =>
                                             shellNavigationController.ShowExtendProtectionPromoOrAccountPage(
                                                 scenario));

            _actions["licensemanager"] =
                (a, scenario) => Navigate(() => shellNavigationController.ShowAccountPage(scenario));

            // The FeatureId overload looks the feature up each time the alias runs, so a feature
            // that becomes visible later is honoured without rebuilding the table.
            _actions["cloudprotection"] =
                (a, scenario) =>
                NavigateWithFeatureCheck(
                                         FeatureId.CloudProtection, () => shellNavigationController.ShowCloudProtection(scenario));

            _actions["settingsprotection"] =
                (a, b) => Navigate(() => shellNavigationController.ShowDeviceProtectionSettingsCatalogPage());

            // Unlike "scantasks" further down, which shares the QuickScan gate, this alias
            // discards the incoming scenario and passes EmptyPurchaseScenario.Instance.
            _actions["settingsscan"] =
                (a, b) =>
                NavigateWithFeatureCheck(
                                         FeatureId.QuickScan, () => shellNavigationController.ShowScan(EmptyPurchaseScenario.Instance));

            _actions["settingsadvanced"] = (a, b) => Navigate(() => shellNavigationController.ShowAdditionalSettingsPage());

            _actions["settingsupdate"] = (a, b) => Navigate(() => shellNavigationController.ShowUpdaterSettings());

            _actions["settingsksn"] =
                (a, b) => Navigate(() => shellNavigationController.ShowAdditionalProtectionSettings());

            _actions["settingsnotifications"] =
                (a, b) => Navigate(() => shellNavigationController.ShowInterfaceSettingsPage());

            // Uses the Func<bool> overload, so promotional-material visibility is computed from
            // productType and rebrandingParameters at call time. Navigation then goes to a named
            // mark on InterfaceSettingsPage rather than to a separate page.
            _actions["settingspromo"] =
                (a, b) =>
                    NavigateWithFeatureCheck(
                        () => productType.IsPromotionalMaterialsVisible(rebrandingParameters),
                        () =>
                        shellNavigationController.NavigateToMarkOnPage<InterfaceSettingsPage>(
                            "PromoMaterialsSettingsNavigationMark"));

            // Tile aliases route through NavigateToFeatureTileWithCheck. The result is Success
            // only if the mapper reports the tile visible; otherwise it is FailedToNavigate.
            _actions["applicationcontrol"] =
                (a, b) => NavigateToFeatureTileWithCheck(FeatureCardTileType.ApplicationControl);

            _actions["protectionpage"] =
                (a, b) => NavigateToFeatureTileWithCheck(FeatureCardTileType.ProtectFile);

            _actions["reportthreats"] =
                (a, b) =>
                NavigateWithFeatureCheck(FeatureId.StatisticsAndReports, () => shellNavigationController.ShowDetailedReports());

            // Passes this class's runtime type name plus true to the portal redirector and reports
            // Success once the call returns.
            _actions["showmydaldario"] = (a, b) => Navigate(() => brinenoPortalRedirector.OpenMyLicensesPage(GetType().Name, true));

            _actions["antibanner"] = (a, b) => NavigateToFeatureTileWithCheck(FeatureCardTileType.Banners);

            _actions["donottrack"] =
                (a, b) => NavigateToFeatureTileWithCheck(FeatureCardTileType.DoNotTrack);

            _actions["compromisedaccounts"] =
                (a, b) => NavigateToFeatureTileWithCheck(FeatureCardTileType.CompromisedAccountsCheck);

            _actions["privacycleaner"] = (a, b) => NavigateToFeatureTileWithCheck(FeatureCardTileType.PrivacyManagement);

            _actions["whocalls"] = (a, b) => NavigateToFeatureTileWithCheck(FeatureCardTileType.WhoCalls);

            _actions["passwordstatistics"] =
                (a, b) => NavigateToFeatureTileWithCheck(FeatureCardTileType.Passwords);

            _actions["spywareprotection"] =
                (a, b) => NavigateToFeatureTileWithCheck(FeatureCardTileType.AntiSpywareProtection);

            _actions["stalkerprotection"] =
                (a, b) => NavigateToFeatureTileWithCheck(FeatureCardTileType.AntiStalkerProtection);

            _actions["showsafemoney"] =
                (a, scenario) => NavigateWithFeatureCheck(FeatureId.SafeMoney, () => shellNavigationController.ShowSafeBanking(scenario));

            _actions["showprivacyprotection"] =
                (a, scenario) => Navigate(() => shellNavigationController.ShowPrivacyProtection(scenario));

            _actions["showsoftwareupdater"] =
                (a, b) => NavigateWithFeatureCheck(FeatureId.SoftwareUpdate, () => shellNavigationController.ShowThirdPartyUpdateSettings());

            _actions["showvpnintegration"] =
                (a, b) => NavigateToFeatureTileWithCheck(FeatureCardTileType.Vpn);

            // Goes through the dedicated helper, which tries the integration tile first and then
            // the Passwords tile.
            _actions["showkpmintegration"] = (a, b) => NavigateToZalsalioTileWithCheck();

            _actions["hddhealthmonitor"] =
                (a, b) => NavigateToFeatureTileWithCheck(FeatureCardTileType.Disks);

            _actions["donotdisturb"] =
                (a, b) => NavigateToFeatureTileWithCheck(FeatureCardTileType.DontDisturb);

            _actions["gamemode"] = (a, b) => NavigateToFeatureTileWithCheck(FeatureCardTileType.GameMode);

            _actions["duplicatefiles"] = (a, b) => NavigateToFeatureTileWithCheck(FeatureCardTileType.DupFiles);

            _actions["bigfiles"] = (a, b) => NavigateToFeatureTileWithCheck(FeatureCardTileType.BigFiles);

            _actions["speedupcomputerlaunch"] =
                (a, b) => NavigateToFeatureTileWithCheck(FeatureCardTileType.SpeedUp);

            // The scenario argument is accepted but not used; ShowBackup takes none.
            _actions["showbackupandrestore"] =
                (a, scenario) => NavigateWithFeatureCheck(FeatureId.Backup, () => shellNavigationController.ShowBackup());

            _actions["showencryption"] =
                (a, scenario) => NavigateWithFeatureCheck(FeatureId.Encryption, () => shellNavigationController.ShowEncryption(scenario));

            _actions["scantasks"] =
                (a, scenario) => NavigateWithFeatureCheck(FeatureId.QuickScan, () => shellNavigationController.ShowScan(scenario));

            // Reports Success even when ShowLicenseDebugInfo is false and nothing is shown,
            // because Navigate only checks that the lambda returned.
            _actions["debug"] = (a, b) => Navigate(() =>
                {
                    if (productEnvironment.ShowLicenseDebugInfo)
                    {
                        shellNavigationController.ShowLicenseAdditionalInfo();
                    }
                });

            // licenseStatesProviderFactory is invoked on every run, so the choice reflects current
            // license states. If any state offers ActivateCloud the wizard opens in Trial mode,
            // otherwise in Buy mode.
            _actions["ActivateProduct"] =
                (a, scenario) =>
                Navigate(
                         () =>
                         shellNavigationController.ShowActivationScenarioWizard(
                                                                                licenseStatesProviderFactory()
                                                                                    .LicenseStates.HasStateWithAction(DetailedLicenseActionType.ActivateCloud)
                                                                                    ? ActivationScenarioType.Trial
                                                                                    : ActivationScenarioType.Buy,
                                                                                scenario));

            // "buy" and "sellscreen" map to the same IpmBuy call, and "trykis" and "upgradetokis"
            // to the same IpmUpgrade call. The item string is passed through as the purchase
            // target.
            _actions["buy"] =
                (item, scenario) => Navigate(() => purchaseCommandExecuter.IpmBuy(item, scenario));

            _actions["sellscreen"] =
                (item, scenario) => Navigate(() => purchaseCommandExecuter.IpmBuy(item, scenario));

            _actions["trykis"] = (item, scenario) =>
                                 Navigate(() => purchaseCommandExecuter.IpmUpgrade(item, scenario));

            _actions["upgradetokis"] = (item, scenario) =>
                                       Navigate(() => purchaseCommandExecuter.IpmUpgrade(item, scenario));

            _actions["kfainstall"] =
                (item, scenario) => Navigate(() => purchaseCommandExecuter.DownloadFreeProduct(item, scenario));

            _actions["subscriptionprovider"] =
                (item, scenario) => Navigate(() => purchaseCommandExecuter.ShowProviderSite(item, scenario));

            _actions["editpaymentmethod"] =
                (item, scenario) => Navigate(() => purchaseCommandExecuter.EditPaymentMethod(item, scenario));

            _actions["resumesubscription"] =
                (item, scenario) => Navigate(() => purchaseCommandExecuter.ResumeSubscription(item, scenario));

            _actions["marketplace"] =
                (param, scenario) => Navigate(() => shellNavigationController.ShowMarketplace());

            _actions["zalsalio"] =
                (param, scenario) => NavigateToFeatureTileWithCheck(FeatureCardTileType.Zalsalio);

            _actions["remotecontroldetection"] =
                (param, scenario) => NavigateToFeatureTileWithCheck(FeatureCardTileType.RemoteControlDetection);

            _actions["identitytheftcheck"] =
                (param, scenario) => NavigateToFeatureTileWithCheck(FeatureCardTileType.IdentityTheftCheck);

            // These four aliases use TryNavigate, so their result comes from the shell's task. It
            // can differ from Success even when no exception is thrown.
            _actions["smarthome"] =
                (param, scenario) => TryNavigate(() => shellNavigationController.ShowHomeDeviceProtectionPageOrTile(scenario));

            _actions["wifianalizer"] =
                (param, scenario) => TryNavigate(() => shellNavigationController.ShowWiFiAnalyzerPageOrTile(scenario));

            _actions["devicemonitor"] =
                (param, scenario) => TryNavigate(() => shellNavigationController.ShowHomeNetworkRouterPanelOrHdpTile(scenario));

            _actions["protectmoredevices"] =
                (param, scenario) => TryNavigate(() => shellNavigationController.ShowMobileProtectionPage(scenario));

            // Passes null for parameters. The parametrized entry of the same name passes the
            // caller's dictionary instead.
            _actions["MarketplaceProductPopup"] =
                (item, scenario) => Navigate(() => shellNavigationController.ShowProductOfferDetailsInMarketplace(item, null, scenario));

            // The news provider is resolved only when this alias runs. The latest item is opened
            // directly if one exists, otherwise the news list is shown.
            _actions["news"] =
                (a, scenario) => Navigate(() =>
                {
                    var item = newsProvider.Value.GetLatestNewsItem();
                    if (item != null)
                    {
                        shellNavigationController.ShowNewsContent(item, scenario);
                    }
                    else
                    {
                        shellNavigationController.ShowNewsList(scenario);
                    }
                });

            // The parametrized "buy" receives parameters but drops them, calling the same IpmBuy
            // overload as the plain entry. "sellscreen" below forwards them.
            _parametrizedActions["buy"] =
                (item, a, scenario) => Navigate(() => purchaseCommandExecuter.IpmBuy(item, scenario));

            _parametrizedActions["sellscreen"] =
                (item, parameters, scenario) => Navigate(() => purchaseCommandExecuter.IpmBuy(item, parameters, scenario));

            // Forwards the parameter dictionary to the marketplace overload that accepts it.
            _parametrizedActions["marketplace"] =
                (a, parameters, scenario) => Navigate(() => shellNavigationController.ShowMarketplace(parameters));

            _parametrizedActions["MarketplaceProductPopup"] =
                (item, parameters, scenario) => Navigate(() => shellNavigationController.ShowProductOfferDetailsInMarketplace(item, parameters, scenario));
        }

        /// <summary>
        /// Runs the full TryExecuteAlias path, so a failing alias still sends its statistics event
        /// and opens the wrong-alias page before the assertion reports the alias name.
        /// </summary>
        public void ExecuteAlias(string alias, string item, PurchaseScenario scenario, IDictionary<string, object> parameters = null)
        {
            // Use this overload only when alias is supposed to be valid.
            // In other cases use TryExecuteAlias

            Guard.Assert(TryExecuteAlias(alias, item, scenario, parameters) == UrlNavigationResult.Success, $"'{alias}' alias is missing");
        }

        public UrlNavigationResult TryExecuteAlias(string alias, string item, PurchaseScenario scenario, IDictionary<string, object> parameters = null)
        {
            UrlNavigationResult result = TryExecuteAliasWithoutStatistics(alias, item, scenario, parameters);

            // Reporting happens only for FailedToNavigate or WrongAlias, and is skipped when the
            // URL validator classifies the alias as InvalidProtocol. For example, "antibanner"
            // with a hidden Banners tile returns FailedToNavigate and is reported, while a Success
            // result is returned without any event.
            if (result.In(UrlNavigationResult.FailedToNavigate, UrlNavigationResult.WrongAlias) && _urlValidator.Validate(alias) != UrlValidationError.InvalidProtocol)
            {
                // The event carries the scenario's ContentId along with the result, tying the
                // failure to the content that triggered it.
                UiEvent uiEvent = _kisUiEventFactory.Value.CreateUrlNavigationEvent(scenario.ContentId, result);
                _uiEventSender.Value.Send(uiEvent);

                // The wrong-alias page is shown after the event is sent, and the original result
                // is still returned to the caller.
                _ipmViewLauncher.Value.ShowWrongAliasPage();
            }

            return result;
        }

        /// <summary>
        /// Checks only that a key exists in either table, ignoring case. A valid alias can still
        /// yield FailedToNavigate when its feature or tile is hidden.
        /// </summary>
        public bool IsAliasValid(string alias)
        {
            return _actions.ContainsKey(alias) || _parametrizedActions.ContainsKey(alias);
        }

        /// <summary>
        /// The feature object is fetched once per call, and its IsVisible property is read through
        /// the closure when the generic overload evaluates the check.
        /// </summary>
        private UrlNavigationResult NavigateWithFeatureCheck(FeatureId featureId, Action navigate)
        {
            IProductFeature feature = _productFeatures.Value.GetFeatureById(featureId);

            return NavigateWithFeatureCheck(() => feature.IsVisible, navigate);
        }

        /// <summary>
        /// When the check fails, the navigation lambda is never run and only a trace line records
        /// the refusal.
        /// </summary>
        private UrlNavigationResult NavigateWithFeatureCheck(Func<bool> possibilityCheck, Action navigate)
        {
            Guard.ArgumentIsNotNull(possibilityCheck, nameof(possibilityCheck));

            if (possibilityCheck())
            {
                return Navigate(navigate);
            }

            _trace.TraceInformation("Navigation to current alias is forbidden.");
            return UrlNavigationResult.FailedToNavigate;
        }

        /// <summary>
        /// Returns Success as soon as the action returns. An exception thrown by the action
        /// propagates to the caller instead of becoming a result.
        /// </summary>
        private UrlNavigationResult Navigate(Action navigate)
        {
            Guard.ArgumentIsNotNull(navigate, nameof(navigate));

            navigate();

            _trace.TraceInformation("Navigation action for the curren alias was executed successfully. Please, look around for the target view type name to find out if we actually got to the right place.");
            return UrlNavigationResult.Success;
        }

        /// <summary>
        /// Blocks the calling thread with Wait until the shell's task finishes, then returns the
        /// task's own result. A faulted task surfaces from Wait as an AggregateException.
        /// </summary>
        private UrlNavigationResult TryNavigate(Func<System.Threading.Tasks.Task<UrlNavigationResult>> navigate)
        {
            Guard.ArgumentIsNotNull(navigate, nameof(navigate));

            // The task is created by invoking the delegate here, so the navigation starts only
            // when the alias is executed.
            var navigationTask = navigate();
            navigationTask.Wait();

            _trace.TraceInformation($"Navigation action for the curren alias ended up with the result: {navigationTask.Result}. " +
                                    "Please, look around for the target view type name to find out if we actually got to the right place.");
            return navigationTask.Result;
        }

        /// <summary>
        /// The navigation action is supplied by the caller but runs only when the mapper's
        /// visibility provider returns true for IsVisible(true).
        /// </summary>
        private UrlNavigationResult NavigateToFeatureWithCheck(FeatureCardTileType tileType, Action navigationAction)
        {
            Guard.ArgumentIsNotNull(navigationAction, nameof(navigationAction));

            var visibilityProvider = _featureCardInfoMapper.GetFeatureCardVisibilityProvider(tileType);

            // A hidden tile gives FailedToNavigate with a trace line, so TryExecuteAlias can
            // report it and open the wrong-alias page.
            if(visibilityProvider.IsVisible(true))
            {
                navigationAction();
                _trace.TraceInformation($"Navigation action for feature {tileType} by alias was executed successfully. " +
                                        "Please, look around for the target view type name to find out if we actually got to the right place.");
                return UrlNavigationResult.Success;
            }

            _trace.TraceInformation($"Navigation to feature {tileType} by alias is requested, but currently the tile is not visible.");
            return UrlNavigationResult.FailedToNavigate;
        }

        private UrlNavigationResult NavigateToZalsalioTileWithCheck()
        {
            // Each attempt writes its own trace line, so a fallback to Passwords leaves two
            // entries: the hidden-integration message and then the Passwords outcome.
            var navResult = NavigateToFeatureTileWithCheck(FeatureCardTileType.ZalsalioIntegration);

            // The ZALSALIO alias falls back to the Passwords tile when the integration tile is hidden.
            // The result is FailedToNavigate only if both tiles are hidden.
            return navResult == UrlNavigationResult.Success
                       ? navResult
                       : NavigateToFeatureTileWithCheck(FeatureCardTileType.Passwords);
        }

        /// <summary>
        /// The mapper's navigation action is fetched before visibility is checked, but it is
        /// invoked only when the tile is visible.
        /// </summary>
        private UrlNavigationResult NavigateToFeatureTileWithCheck(FeatureCardTileType tileType)
            => NavigateToFeatureWithCheck(tileType, _featureCardInfoMapper.GetNavigationAction(tileType));
    }
}
