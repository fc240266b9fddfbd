/*
 * Routes navigation requests either to the default browser or to in-app handlers. A URL that
 * starts with "template:" in any letter case is built by the URL resolver and opened directly. Any
 * other URL goes first to the alias executer, and only when that reports NotMatchedUrl is it
 * resolved as a direct link template, with purchase statistics sent just before the browser
 * launch. Help links and keyed links go through the same resolver and TryOpenUrl. The navigator,
 * agreements manager and alias executer are Lazy, so each is created on first use rather than when
 * this service is built.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using NorveVia.Kart.UI.Strings;
using NorveVia.Kis.UI.Common.Services.Purchase;
using NorveVia.Kis.UI.Common.Services.Telemetry.Kis;
using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.Platform.NativeInterop.Eka.Ksn.Stat;
using NorveVia.UI.Common.HtmlConverter;
using NorveVia.UI.Common.Ipm;
using NorveVia.UI.Common.Services.Purchase;
using NorveVia.UI.Common.Services.Purchase.Scenarios;
using NorveVia.UI.Core;
using NorveVia.UI.Core.Agreements;
using NorveVia.UI.Core.Services;
using NorveVia.UI.Core.Urls;
using NorveVia.UI.Framework.Eka.Extensions.Optional;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Log.InterpolatedStringHandlers;

namespace NorveVia.Kart.UI.Services
{
    /// <inheritdoc />
    public sealed class OpenUrlService : IOpenUrlService
    {
        #region Constants

        /// <summary>
        /// Item name used whenever a caller supplies none, so tracing and URL resolution never
        /// receive a null item.
        /// </summary>
        private const string IpmUnspecifiedItem = "ipm-html-href";
        private const string TemplatePrefix = "template:";

        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="OpenUrlService" /> class.
        /// </summary>
        /// <param name="urlResolver">URL Path resolver.</param>
        /// <param name="webBrowserLauncher">The web browser launcher.</param>
        /// <param name="viewNavigator">View Navigator instance (lazy).</param>
        /// <param name="agreementsManager">Agreement manager (lazy).</param>
        /// <param name="aliasExecuter">Alias executer (lazy).</param>
        /// <param name="purchaseStatisticsSender">Statistics sender for purchases.</param>
        public OpenUrlService(
            BaseTemplateUrlResolver urlResolver,
            IWebBrowserLauncher webBrowserLauncher,
            Lazy<IViewNavigator> viewNavigator,
            Lazy<AgreementsManager> agreementsManager,
            Lazy<IAliasExecuter> aliasExecuter,
            PurchaseStatisticsSender purchaseStatisticsSender)
        {
            // Every dependency is checked up front, so a null argument fails construction rather
            // than the first navigation.
            Guard.ArgumentIsNotNull(urlResolver, nameof(urlResolver));
            Guard.ArgumentIsNotNull(webBrowserLauncher, nameof(webBrowserLauncher));
            Guard.ArgumentIsNotNull(viewNavigator, nameof(viewNavigator));
            Guard.ArgumentIsNotNull(agreementsManager, nameof(agreementsManager));
            Guard.ArgumentIsNotNull(aliasExecuter, nameof(aliasExecuter));
            Guard.ArgumentIsNotNull(purchaseStatisticsSender, nameof(purchaseStatisticsSender));

            _urlResolver = urlResolver;
            _viewNavigator = viewNavigator;
            _webBrowserLauncher = webBrowserLauncher;
            _agreementsManager = agreementsManager;
            _aliasExecuter = aliasExecuter;
            _purchaseStatisticsSender = purchaseStatisticsSender;
        }

        #endregion

        #region Properties

        private static ComponentTracer Trace { get; } = ComponentTracer.Get("Ipm");
        
        #endregion

        #region IOpenUrlService implementation

        /// <inheritdoc/>
        public void OpenLinkFromKey(string key)
        {
            // Keyed links carry no item, so an empty string is passed to the resolver.
            OpenHelpLink(key, "");
        }

        /// <inheritdoc/>
        public void OpenHelpLink(string template, string item)
        {
            // GetLink turns the template key into a link pattern and ResolveUrl fills in the item.
            // The bool from TryOpenUrl is dropped, so a failure shows up only in the trace.
            TryOpenUrl(_urlResolver.ResolveUrl(BaseTemplateUrlResolver.GetLink(template), item));
        }

        /// <inheritdoc/>
        public void OpenUrl(string url)
        {
            OpenUrl(url, EmptyPurchaseScenario.Instance);
        }

        /// <inheritdoc/>
        public void OpenUrl(string url, string item)
        {
            OpenUrl(url, item, EmptyPurchaseScenario.Instance);
        }

        /// <inheritdoc/>
        public UrlNavigationResult OpenUrl(string url, PurchaseScenario scenario)
        {
            Guard.ArgumentIsNotNullOrEmpty(url, "url must not be null or empty");

            return OpenUrl(url, IpmUnspecifiedItem, scenario);
        }

        /// <inheritdoc/>
        public UrlNavigationResult OpenUrl(
            string url,
            string? urlContainerName,
            PurchaseScenario scenario,
            Dictionary<string, object>? urlParameters = null)
        {
            Guard.ArgumentIsNotNullOrEmpty(url, "url must not be null or empty");
            // Only a null container name falls back to IpmUnspecifiedItem; an empty string is kept
            // as it is.
            var item = urlContainerName ?? IpmUnspecifiedItem;

            Trace.TraceInformation($"Try open ipm target {url} for item {item}");

            // Example: "Template:Renew" lowercases to "template:renew" and matches. Substring(9)
            // then takes "Renew" from the original string, keeping its case, and passes it to
            // CreateUrl with the item.
            if (url.ToLowerInvariant().StartsWith(TemplatePrefix))
            {
                var result = TryOpenUrl(_urlResolver.CreateUrl(url.Substring(TemplatePrefix.Length), item));
                return result ? UrlNavigationResult.Success : UrlNavigationResult.DirectUrlNavigationFailed;
            }

            // An alias executer that does not recognise the URL reports NotMatchedUrl; only then is the
            // URL treated as a direct link template.
            var jumpResult = _aliasExecuter.Value.TryExecuteAlias(url, item, scenario, urlParameters);
            if (jumpResult == UrlNavigationResult.NotMatchedUrl)
            {
                // The resolver takes string values, so each parameter value is converted with
                // ToString; when no parameters are given an empty map is passed.
                Dictionary<string, string> resReplaceParams = urlParameters != null
                    ? urlParameters.ToDictionary(v => v.Key, v => v.Value.ToString())
                    : new Dictionary<string, string>();
                var directLinkResult = TryOpenDirectLink(url, item, scenario, resReplaceParams);
                return directLinkResult ? UrlNavigationResult.Success : UrlNavigationResult.DirectUrlNavigationFailed;
            }

            // Any result other than NotMatchedUrl, success or failure, is returned as the alias
            // executer produced it, and the direct link is not tried.
            return jumpResult;
        }

        /// <inheritdoc />
        public UrlNavigationResult OpenUrl(IPurchaseAction purchaseAction, string item, PurchaseScenario scenario)
        {
            // Purchase actions resolve to a URL that goes only to the alias executer, with no
            // template check, no direct-link fallback and no URL parameters.
            var url = purchaseAction.GetResolvedUrl();
            return _aliasExecuter.Value.TryExecuteAlias(url, item, scenario);
        }

        /// <inheritdoc/>
        public bool TryOpenUrl(string link)
        {
            // Returns true only when the link parses as a URI. The browser launch is started but
            // not awaited, so true does not mean the browser actually opened.
            return link
                .TryParseUri()
                .Do(uri => _webBrowserLauncher.OpenInDefaultBrowserAsync(uri.AbsoluteUri))
                .Otherwise(() => Trace.TraceError($"Failed to open url: {link}"))
                .HasValue;
        }

        /// <inheritdoc/>
        public void ShowKsnAgreement(Action callback)
        {
            // Reading Value creates the navigator on first use.
            _viewNavigator.Value.ShowKsnFeedbackConfirmation(callback);
        }

        /// <inheritdoc/>
        public Task ShowMarketingAgreement()
        {
            var agreementsManager = _agreementsManager.Value;

            // The acceptance view is shown only while the marketing agreement is not accepted.
            // Otherwise a completed task is returned, so callers can await in either case.
            if (!agreementsManager.IsAgreementAccepted(AgreementType.Marketing))
                return _viewNavigator.Value.ShowAcceptAgreement(AgreementType.Marketing);

            Trace.TraceInformation("Marketing agreement already accepted");
            return Task.CompletedTask;
        }
        #endregion

        #region Private helpers

        private bool TryOpenDirectLink(string template, string item, PurchaseScenario scenario, Dictionary<string, string> urlParameters)
        {
            // Statistics are generated before resolution so that their TrackingId can be placed
            // into the URL; a null result leaves the tracking id null.
            var statistics = scenario.GenerateStatistics();
            // FixDoubleEncoding is applied to the template before it is resolved with the item,
            // tracking id and parameters.
            var url = _urlResolver.ResolveUrl(template.FixDoubleEncoding(), item, statistics?.TrackingId, urlParameters);
            return url
                .TryParseUri()
                .Lift(uri => uri.AbsoluteUri)
                .Do(parsedUrl =>
                {
                    // Statistics are sent only for a URL that parsed, and before the browser
                    // launch starts.
                    _purchaseStatisticsSender.SendStatistics(statistics);
                    _webBrowserLauncher.OpenInDefaultBrowserAsync(parsedUrl);
                })
                .Otherwise(() => Trace.TraceError($"Invalid template: {template}"))
                .HasValue;
        }
        #endregion

        #region Fields

        private readonly BaseTemplateUrlResolver _urlResolver;
        private readonly IWebBrowserLauncher _webBrowserLauncher;
        /// <summary>
        /// The Lazy fields are resolved through Value at each call site; the constructor only
        /// stores them.
        /// </summary>
        private readonly Lazy<IViewNavigator> _viewNavigator;
        private readonly Lazy<AgreementsManager> _agreementsManager;
        private readonly Lazy<IAliasExecuter> _aliasExecuter;
        private readonly PurchaseStatisticsSender _purchaseStatisticsSender;

        #endregion
    }
}
