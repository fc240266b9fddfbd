/*
 * Opens links by one of three routes. Template links are resolved by the URL resolver and opened
 * in the default browser. Other URLs go to the alias executer first. Only when no alias matches
 * are they resolved as direct links, with purchase tracking data, and opened in the browser after
 * statistics are sent. Purchase actions follow the same order, but fall back to the purchase
 * command executer instead of a browser. The service also shows the KSN and marketing agreement
 * dialogs through the view navigator. Dependencies wrapped in Lazy are only created when a route
 * first needs them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using NorveVia.Platform.BL.Contracts;
using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.Platform.NativeInterop.Eka.Ksn.Stat;
using NorveVia.Kis.UI.Common.Services.Purchase;
using NorveVia.Kis.UI.Services.Ipm;
using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.UI.Common.HtmlConverter;
using NorveVia.UI.Common.Ipm;
using NorveVia.UI.Common.Services.Purchase.Scenarios;
using NorveVia.UI.Core;
using NorveVia.UI.Core.Agreements;
using NorveVia.UI.Core.Services;
using NorveVia.UI.Core.Urls;
using NorveVia.UI.Framework.Eka.Extensions.Optional;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;

namespace NorveVia.Kis.UI.Services
{
    public sealed class OpenUrlService : IOpenUrlService, IOpenUrlServiceBase
    {
        /// <summary>
        /// Item name used whenever the caller supplies none. It is passed on as the container name
        /// to the resolver and the alias executer.
        /// </summary>
        private const string IpmUnspecifiedItem = "ipm-html-href";
        /// <summary>
        /// Matched case-insensitively. For example, "Template:help" passes "help" to CreateUrl.
        /// </summary>
        private const string TemplatePrefix = "template:";
        private readonly Lazy<AgreementsManager> _agreementsManager;
        private readonly Lazy<IAliasExecuter> _aliasExecuter;
        private readonly Lazy<PurchaseCommandExecuter> _purchaseCommandExecuter;
        private readonly PurchaseStatisticsSender _purchaseStatisticsSender;
        private readonly BaseTemplateUrlResolver _urlResolver;
        private readonly IWebBrowserLauncher _webBrowserLauncher;
        private readonly Lazy<IViewNavigator> _viewNavigator;

        public OpenUrlService(BaseTemplateUrlResolver urlResolver,
            IWebBrowserLauncher webBrowserLauncher,
            Lazy<IViewNavigator> viewNavigator,
            Lazy<AgreementsManager> agreementsManager,
            Lazy<IAliasExecuter> aliasExecuter,
            Lazy<PurchaseCommandExecuter> purchaseCommandExecuter,
            PurchaseStatisticsSender purchaseStatisticsSender)
        {
            Guard.ArgumentIsNotNull(urlResolver);
            Guard.ArgumentIsNotNull(webBrowserLauncher);
            Guard.ArgumentIsNotNull(viewNavigator);
            Guard.ArgumentIsNotNull(agreementsManager);
            Guard.ArgumentIsNotNull(aliasExecuter);
            Guard.ArgumentIsNotNull(purchaseStatisticsSender);
            Guard.ArgumentIsNotNull(purchaseCommandExecuter);

            _urlResolver = urlResolver;
            _viewNavigator = viewNavigator;
            _webBrowserLauncher = webBrowserLauncher;
            _agreementsManager = agreementsManager;
            _aliasExecuter = aliasExecuter;
            _purchaseStatisticsSender = purchaseStatisticsSender;
            _purchaseCommandExecuter = purchaseCommandExecuter;
        }

        private static ComponentTracer Trace { get; } = ComponentTracer.Get("Ipm");

        /// <summary>
        /// Resolves the key as a help template with an empty item.
        /// </summary>
        public void OpenLinkFromKey(string key)
        {
            OpenHelpLink(key, "");
        }

        /// <summary>
        /// A link that fails to parse is only traced; the caller gets no result.
        /// </summary>
        public void OpenHelpLink(string template, string item)
        {
            TryOpenUrl(_urlResolver.ResolveUrl(BaseTemplateUrlResolver.GetLink(template), item));
        }

        /// <summary>
        /// Goes through the scenario overload, so the item becomes IpmUnspecifiedItem. The
        /// navigation result is discarded.
        /// </summary>
        public void OpenUrl(string url)
        {
            OpenUrl(url, EmptyPurchaseScenario.Instance);
        }

        public void OpenUrl(string url, string item)
        {
            OpenUrl(url, item, EmptyPurchaseScenario.Instance);
        }

        public UrlNavigationResult OpenUrl(string url, PurchaseScenario scenario)
        {
            Guard.ArgumentIsNotNullOrEmpty(url, "url must not be null or empty");
            return OpenUrl(url, IpmUnspecifiedItem, scenario);
        }

        /// <summary>
        /// The order is fixed: the template prefix is checked first, then aliases, then direct
        /// links. A direct link is tried only when the alias executer returns NotMatchedUrl; any
        /// other alias result, including a failure, is returned unchanged. A null container name
        /// falls back to IpmUnspecifiedItem.
        /// </summary>
        public UrlNavigationResult OpenUrl(string url, string urlContainerName, PurchaseScenario scenario,
            Dictionary<string, object> urlParameters = null)
        {
            Guard.ArgumentIsNotNullOrEmpty(url, "url must not be null or empty");
            var item = urlContainerName ?? IpmUnspecifiedItem;
            var trace = Trace;
            trace.TraceInformation($"Try open ipm target {url} for item {item}");

            if (url.ToLowerInvariant().StartsWith(TemplatePrefix))
                return TryOpenUrl(_urlResolver.CreateUrl(url.Substring(TemplatePrefix.Length), item))
                    ? UrlNavigationResult.Success
                    : UrlNavigationResult.DirectUrlNavigationFailed;

            var urlNavigationResult = _aliasExecuter.Value.TryExecuteAlias(url, item, scenario, urlParameters);
            if (urlNavigationResult == UrlNavigationResult.NotMatchedUrl)
            {
                // Parameter values are converted to strings. A missing dictionary becomes an empty
                // one, so the resolver always receives parameters.
                var urlParametersString = (urlParameters?.ToDictionary(v => v.Key, v => v.Value.ToString())) ?? new Dictionary<string, string>();
                return TryOpenDirectLink(url, item, scenario, urlParametersString)
                    ? UrlNavigationResult.Success
                    : UrlNavigationResult.DirectUrlNavigationFailed;
            }

            return urlNavigationResult;
        }

        /// <summary>
        /// The action's resolved URL is tried as an alias first. When no alias matches, the
        /// purchase action runs and Success is returned without checking its outcome.
        /// </summary>
        public UrlNavigationResult OpenUrl(IPurchaseAction purchaseAction, string item, PurchaseScenario scenario)
        {
            var urlNavigationResult =
                _aliasExecuter.Value.TryExecuteAlias(purchaseAction.GetResolvedUrl(), item, scenario);

            if (urlNavigationResult == UrlNavigationResult.NotMatchedUrl)
            {
                _purchaseCommandExecuter.Value.ExecutePurchaseAction(purchaseAction, scenario);
                return UrlNavigationResult.Success;
            }

            return urlNavigationResult;
        }

        /// <summary>
        ///     Открывает в стандартном браузере пользователя заданную ссылку
        /// </summary>
        /// <param name="link">Url, на который идет переход</param>
        public bool TryOpenUrl(string link)
        {
            // True means only that the link parsed as a URI. The browser launch is asynchronous
            // and not awaited, so launch failures do not change the result.
            return link.TryParseUri().Do(uri => _webBrowserLauncher.OpenInDefaultBrowserAsync(uri.AbsoluteUri))
                .Otherwise(() => Trace.TraceError($"Failed to open url: {link}"))
                .HasValue;
        }

        public void ShowKsnAgreement(Action callback)
        {
            _viewNavigator.Value.ShowKsnFeedbackConfirmation(callback);
        }

        /// <summary>
        /// Returns a completed task when the agreement is already accepted. Otherwise it returns
        /// the dialog task from the navigator.
        /// </summary>
        public Task ShowMarketingAgreement()
        {
            var agreementManager = _agreementsManager.Value;
            if (agreementManager.IsAgreementAccepted(AgreementType.Marketing))
            {
                Trace.TraceInformation("Marketing agreement already accepted");
                return Task.CompletedTask;
            }

            return _viewNavigator.Value.ShowAcceptAgreement(AgreementType.Marketing);
        }

        /// <summary>
        /// Statistics are generated before resolving so that their TrackingId goes into the URL;
        /// null statistics give a null tracking id. Double encoding is fixed before resolving.
        /// Statistics are sent only when the resolved URL parses, right before the browser opens.
        /// </summary>
        private bool TryOpenDirectLink(string template, string item, PurchaseScenario scenario, Dictionary<string, string> urlParameters)
        {
            PurchaseStatistics statistics = scenario.GenerateStatistics();
            var url = _urlResolver.ResolveUrl(template.FixDoubleEncoding(), item, statistics?.TrackingId, urlParameters);
            return url.TryParseUri().Lift(uri => uri.AbsoluteUri).Do(parsedUrl =>
                {
                    _purchaseStatisticsSender.SendStatistics(statistics);
                    _webBrowserLauncher.OpenInDefaultBrowserAsync(parsedUrl);
                })
                .Otherwise(() => Trace.TraceError($"Invalid template: {template}"))
                .HasValue;
        }
    }
}
