/*
 * Turns purchase, renewal, upgrade and subscription requests from IPM and other UI entry points
 * into purchase actions and opens them in the default browser. Most public methods fill a
 * PurchaseActionParams, ask the purchase URL provider for an action and pass it to
 * ExecutePurchaseAction. That method registers the action with the scenario, builds a tracked URL,
 * validates it, sends purchase statistics and opens the browser. It then marks the provider site
 * visited for provider links and sends IPM button statistics. IpmUpgrade and DownloadFreeProduct
 * open their links directly, skipping URL validation and purchase statistics.
 */
using System.Collections.Generic;
using NorveVia.Kis.UI.Common.Services.HostApplication;
using NorveVia.Kis.UI.Common.Services.Purchase;
using NorveVia.Kis.UI.Services.ActiveLicenseState;
using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.UI.Common.Ipm;
using NorveVia.UI.Common.Purchase;
using NorveVia.UI.Common.Services.Purchase.Scenarios;
using NorveVia.UI.Core.Services;
using NorveVia.UI.Core.Validation;
using NorveVia.UI.Core.Validation.Url;
using NorveVia.UI.Framework.Eka.Optional;
using NorveVia.UI.Framework.Extensions.Dictionaries;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Platform.Ipm.Services;

namespace NorveVia.Kis.UI.Services.Ipm
{
    public sealed class PurchaseCommandExecuter
    {
        /// <summary>
        /// IPM items are namespaced by prefix: DownloadFreeProduct prepends ipm., and the purchase
        /// entry points prepend ipm.Purchase., so item Banner becomes ipm.Purchase.Banner.
        /// </summary>
        private const string IpmPrefix = "ipm.";
        private const string IpmPurchasePrefix = "ipm.Purchase.";
        /// <summary>
        /// Fixed item used by IpmUpgrade instead of the caller's item when the product type is
        /// DravezaO.
        /// </summary>
        private const string UpgradeFromKfaItem = "UpgradeFromKFA.Purchase";

        private readonly ProductType _productType;
        private readonly ShellNavigationController _viewNavigator;
        private readonly IIpmStatisticsService _ipmStatisticsService;
        private readonly IWebBrowserLauncher _webBrowserLauncher;
        private readonly ActiveLicenseStateProvider _licenseStateProvider;
        private readonly IPurchaseUrlProvider _purchaseUrlProvider;
        private readonly IValidatorBuilder<UrlValidationError> _urlValidator;
        private readonly PurchaseStatisticsSender _purchaseStatisticsSender;
        private readonly ProductUrlProvider _productUrlProvider;

        public PurchaseCommandExecuter(
            IPurchaseUrlProvider purchaseUrlProvider,
            ActiveLicenseStateProvider licenseStateProvider,
            IWebBrowserLauncher webBrowserLauncher,
            PurchaseStatisticsSender purchaseStatisticsSender,
            ProductType productType,
            ShellNavigationController viewNavigator,
            ProductUrlProvider productUrlProvider,
            IIpmStatisticsService ipmStatisticsService,
            ValidatorsFactory validatorsFactory)
        {
            _purchaseUrlProvider = Guard.EnsureArgumentIsNotNull(purchaseUrlProvider);
            _webBrowserLauncher = Guard.EnsureArgumentIsNotNull(webBrowserLauncher);
            _purchaseStatisticsSender = Guard.EnsureArgumentIsNotNull(purchaseStatisticsSender);
            _licenseStateProvider = Guard.EnsureArgumentIsNotNull(licenseStateProvider);
            _viewNavigator = Guard.EnsureArgumentIsNotNull(viewNavigator);
            _productUrlProvider = Guard.EnsureArgumentIsNotNull(productUrlProvider);
            _ipmStatisticsService = Guard.EnsureArgumentIsNotNull(ipmStatisticsService);
            // Only the URL validator is kept from the factory; it gates every URL opened through
            // Execute.
            _urlValidator = Guard.EnsureArgumentIsNotNull(validatorsFactory).Url();

            _productType = productType;
        }

        /// <summary>
        /// Logs the source item and delegates; no tier, price list or site is set on this path.
        /// </summary>
        public void Buy(string item, PurchaseScenario scenario)
        {
            Trace.TraceInformation($"Buy/renew from {item}");
            GetAndExecutePurchaseAction(item, scenario);
        }

        public void IpmBuy(string item, PurchaseScenario scenario)
        {
            // Adds the ipm.Purchase. prefix and then takes the same path as Buy.
            Buy(GetIpmPurchaseItem(item), scenario);
        }

        public void ShowProviderSite(string item, PurchaseScenario scenario)
        {
            Trace.TraceInformation($"ShowProviderSite from {item}");

            var purchaseActionParams = new PurchaseActionParams
            {
                ActionType = PurchaseAction.ShowProviderSite,
                ActionItem = item
            };
            var action = _purchaseUrlProvider.GetPurchaseAction(purchaseActionParams);
            ExecutePurchaseAction(action, scenario);
        }

        public void EditPaymentMethod(string item, PurchaseScenario scenario)
        {
            // Editing the payment method uses the same provider-site action, with the item
            // unchanged.
            ShowProviderSite(item, scenario);
        }

        public void ResumeSubscription(string item, PurchaseScenario scenario)
        {
            Trace.TraceInformation($"ResumeSubscription from {item}");
            var purchaseActionParams = new PurchaseActionParams
            {
                ActionType = PurchaseAction.ResumeSubscription,
                ActionItem = item
            };
            var action = _purchaseUrlProvider.GetPurchaseAction(purchaseActionParams);
            ExecutePurchaseAction(action, scenario);
        }

        /// <summary>
        /// Метод для покупки продуктов с конкретным тиром.
        /// </summary>
        public void IpmBuy(string item, IDictionary<string, object> parameters, PurchaseScenario scenario)
        {
            // Only the presence of bigBangTier selects the tiered path. Its value becomes a tier
            // only if it is boxed as an int; otherwise the tier is null. A missing offer id or
            // site id becomes an empty option.
            if (parameters.TryGetValue("bigBangTier", out var tierId))
            {
                // The explicit string casts throw if a stored value is neither a string nor null.
                var priceListOfferId = (string)parameters.GetValueOrDefault("priceListOfferId", () => null);
                var siteId = (string)parameters.GetValueOrDefault("siteId", () => null);
                Buy(GetIpmPurchaseItem(item), (uint?)(tierId as int?), Option.FromReference(priceListOfferId), Option.FromReference(siteId), scenario);
            }
            else
            {
                IpmBuy(item, scenario);
            }
        }

        public void PurchaseFromActionCenter(PurchaseScenario scenario)
        {
            Trace.TraceInformation("Purchase from Action Center");

            // Покупка из центра действий, если KISO, то переходим на Account.
            // Иначе оставляем стандартную покупку.
            if (_productType == ProductType.DravezaO)
            {
                _viewNavigator.ShowAccountPage(scenario);
            }
            else
            {
                Buy("WindowsNotification.ButtonRenew", scenario);
            }
        }

        /// <summary>
        /// ActionType is left at its default value here, unlike the other entry points. A missing
        /// site id is passed as null, but a missing price list id is passed as an empty string.
        /// </summary>
        private void Buy(string item, uint? tier, Option<string> priceListOfferId, Option<string> siteId, PurchaseScenario scenario)
        {
            Trace.TraceInformation($"Buy/renew from {item} tier {tier} priceListOfferId {priceListOfferId}");

            var value = new PurchaseActionParams
            {
                ActionItem = item,
                TargetTierId = tier,
                SiteId = siteId.HasValue ? siteId.Value : null,
                PriceListId = priceListOfferId.HasValue ? priceListOfferId.Value : ""
            };
            var action = _purchaseUrlProvider.GetPurchaseAction(value);
            ExecutePurchaseAction(action, scenario);
        }

        public void IpmUpgrade(string item, PurchaseScenario scenario)
        {
            // Для UpgradeFromKfa используем свой item.
            var actionItem = _productType == ProductType.DravezaO ? UpgradeFromKfaItem : GetIpmPurchaseItem(item);

            var purchaseActionParams = new PurchaseActionParams
            {
                ActionType = PurchaseAction.Upgrade,
                ActionItem = actionItem
            };

            var action = _purchaseUrlProvider.GetPurchaseAction(purchaseActionParams);

            Trace.TraceInformation($"Upgrade from {item}");
            // The action is registered with the scenario before statistics are generated, and the
            // tracking id, if any, is embedded through GetLink; this path sends no purchase
            // statistics and does no URL validation.
            scenario.AddPurchaseAction(action);
            var purchaseStatistics = scenario.GenerateStatistics();

            _webBrowserLauncher.OpenInDefaultBrowserAsync(action.GetLink(purchaseStatistics?.TrackingId));

            SendIpmStatistics(action);
        }

        public void DownloadFreeProduct(string item, PurchaseScenario scenario)
        {
            // Opens the free product download link for the ipm.-prefixed item; the scenario is not
            // used and no statistics are sent.
            _webBrowserLauncher.OpenInDefaultBrowserAsync(_productUrlProvider.DownloadFreeProductLink(IpmPrefix + item));
        }

        public void ExecutePurchaseAction(IPurchaseAction action, PurchaseScenario scenario, string actionItem = null)
        {
            // When Execute fails, neither the provider-visited flag nor the IPM statistics are
            // touched.
            if (!Execute(action, actionItem, scenario))
            {
                Trace.TraceError("Can not execute action with");
                return;
            }

            if (action.IsProviderLink())
            {
                Trace.TraceInformation($"BuyCommand type is {action.GetType()} -> call ActiveLicenseStateProvider.SetProviderSiteVisited()");
                _licenseStateProvider.SetProviderSiteVisited();
            }

            SendIpmStatistics(action);
        }

        public string GetIpmPurchaseItem(string item)
        {
            return IpmPurchasePrefix + item;
        }

        private bool Execute(IPurchaseAction action, string actionItem, PurchaseScenario scenario)
        {
            // Throws on a null action before the scenario is modified.
            Guard.IsNotNull(action, "missed purchase action");

            scenario.AddPurchaseAction(action);
            var purchaseStatistics = scenario.GenerateStatistics();
            // The statistics may be null, in which case the URL is resolved without a tracking id.
            var url = action.GetResolvedUrl(purchaseStatistics?.TrackingId, actionItem);

            // Any validation result other than Ok stops here, so purchase statistics are sent and
            // the browser is opened only for a valid URL.
            if (_urlValidator.Validate(url) != UrlValidationError.Ok)
            {
                Trace.TraceError($"Invalid url {url}");
                return false;
            }

            _purchaseStatisticsSender.SendStatistics(purchaseStatistics);
            // The browser launch is not awaited, so Execute reports success once the URL is valid,
            // not once the page has opened.
            _webBrowserLauncher.OpenInDefaultBrowserAsync(url);

            return true;
        }

        private void SendIpmStatistics(IPurchaseAction action)
        {
            Trace.TraceInformation("Send ipm statistics");

            // The action reports through out parameters whether its button is customized or
            // default, and which visual app and text names apply; only the names are sent, while
            // the custom/default flags are just logged.
            action.IsCustomized(
                out var isCustomized,
                out var isDefault,
                out var visualAppName,
                out var visualTextName);

            Trace.TraceInformation($"Sending statistics for {(isCustomized && !isDefault ? "custom" : "default")} button with type {action.GetType()}");
            _ipmStatisticsService.SendStatisticsOnCustomButtonClickEvent(visualTextName, visualAppName);
        }

        private void GetAndExecutePurchaseAction(string item, PurchaseScenario scenario)
        {
            var parameters = new PurchaseActionParams
            {
                ActionType = PurchaseAction.UnifiedPurchaseMenu,
                ActionItem = item
            };
            var action = _purchaseUrlProvider.GetPurchaseAction(parameters);
            ExecutePurchaseAction(action, scenario);
        }

        private static readonly ComponentTracer Trace = ComponentTracer.Get("Ipm");
    }
}
