/*
 * Builds tag-to-value maps for marketplace URL templates and opens resolved URLs in the default
 * browser. Both OpenUrl overloads pass the class's own type name to the template resolver together
 * with either a tracking id or a prepared parameter map. The browser launch is started without
 * waiting for it to finish.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using NorveVia.UI.Core.Services;
using NorveVia.UI.Core.Urls;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Kis.UI.Services.Marketplace
    {
    public sealed class MarketplaceUrlHandler
        {
        public MarketplaceUrlHandler(BaseTemplateUrlResolver urlResolver,
                                     IWebBrowserLauncher webBrowserLauncher)
            {
            Guard.ArgumentIsNotNull(urlResolver, nameof(urlResolver));
            Guard.ArgumentIsNotNull(webBrowserLauncher, nameof(webBrowserLauncher));

            _webBrowserLauncher = webBrowserLauncher;
            _urlResolver = urlResolver;
            }
        
        /// <summary>
        /// Both Guids are formatted with the default "D" format and upper-cased. The url argument
        /// does not affect the result. The map is returned as an already completed task.
        /// </summary>
        public Task<Dictionary<string, string>> PrepareUrlTagSubstitution(string url, Guid trackingId, Guid? productActivationLicenseId)
            {
            var paramDict = new Dictionary<string, string>()
                {
                { TrackingIdTag, trackingId.ToString().ToUpperInvariant() },
                { MarketplaceOfferLicenseIDTag, productActivationLicenseId.ToString().ToUpperInvariant() },
                };

            return Task.FromResult(paramDict);
            }
        
        public void OpenUrl(string url, Guid trackingId)
            {
            // Only the tracking id is supplied here; the null final argument stands for no extra
            // parameters.
            string resultUrl = _urlResolver.ResolveUrl(url, GetType().Name, trackingId, null);
            _webBrowserLauncher.OpenInDefaultBrowserAsync(resultUrl);
            }

        public void OpenUrl(string url, IDictionary<string, string> urlParams)
            {
            string resultUrl = _urlResolver.ResolveUrl(url, GetType().Name, urlParams);
            _webBrowserLauncher.OpenInDefaultBrowserAsync(resultUrl);
            }

        /// <summary>
        /// These keys are used for the dictionary built by PrepareUrlTagSubstitution.
        /// </summary>
        public const string MarketplaceOfferLicenseIDTag = "MarketplaceOfferLicenseID";
        public const string TrackingIdTag = "TrackingId";

        private readonly IWebBrowserLauncher _webBrowserLauncher;
        private readonly BaseTemplateUrlResolver _urlResolver;
        }
    }
