/*
 * Opens license-related web pages in the default browser. Each URL is built by the license type
 * currently held by LicenseStateService, and most actions record a usage-statistics event first.
 * Buy and acquisition-offer clicks skip that event when actItem contains an ignored signature, and
 * renew clicks always record it. The details, resume and change-pay-mode actions record different
 * statistics but all open the license details URL. Every URL is parsed before opening, and an
 * unparseable one is only logged as an error.
 */
using NorveVia.Ksde.UI.Log;
using NorveVia.Ksde.UI.Services.Licensing.LicenseTypes;
using NorveVia.Ksde.UI.Services.Statistics.FeatureUsageStatistics;
using NorveVia.UI.Common;
using NorveVia.UI.Core;
using NorveVia.UI.Core.Urls;
using NorveVia.UI.Framework.Eka.Extensions.Optional;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using System;
using System.Linq;

namespace NorveVia.Ksde.UI.Services.Licensing
{
    public sealed class UrlLauncher
    {
        private static readonly ComponentTracer Tracer = ComponentTracer.Get(TraceComponents.PurchaseLinks);

        /// <summary>
        /// Ordinal substring match against actItem. "MainWindow.Header" skips BuyButtonClicked,
        /// while "Settings" records it.
        /// </summary>
        private static string[] IgnoredItemsSignaturesForV1Sending = new string[] { "MainWindow" };

        private readonly LicenseStateService _licenseStateService;
        private readonly VpnUsageStatisticsSink _vpnUsageStatisticsSink;

        public UrlLauncher(LicenseStateService licenseStateService, VpnUsageStatisticsSink vpnUsageStatisticsSink)
        {
            _licenseStateService = Guard.EnsureArgumentIsNotNull(licenseStateService, nameof(licenseStateService));
            _vpnUsageStatisticsSink = Guard.EnsureArgumentIsNotNull(vpnUsageStatisticsSink, nameof(vpnUsageStatisticsSink));
        }

        public void LaunchBuyUrl(string actItem)
        {
            Guard.ArgumentIsNotNull(actItem, nameof(actItem));

            Tracer.TraceInformation("Launch buy url");
            if (!IgnoredItemsSignaturesForV1Sending.Any(actItem.Contains))
            {
                _vpnUsageStatisticsSink.BuyButtonClicked(actItem);
            }
            // The URL depends on whatever license type is current at call time, including an
            // in-activation wrapper.
            var launchUrl = _licenseStateService.LicenseType.GetBuyLicenseUrl(actItem);
            LaunchUrl(launchUrl);
        }

        /// <summary>
        /// Follows the same statistics filter as LaunchBuyUrl. offerId and siteId are not
        /// null-checked here and go straight to the license type.
        /// </summary>
        public void GetPurchaseUrlForAcquisitionOffer(string actItem, string offerId, string siteId)
        {
            Guard.ArgumentIsNotNull(actItem, nameof(actItem));

            Tracer.TraceInformation("Launch acquisition offer buy url");
            if (!IgnoredItemsSignaturesForV1Sending.Any(actItem.Contains))
            {
                _vpnUsageStatisticsSink.BuyButtonClicked(actItem);
            }
            var launchUrl = _licenseStateService.LicenseType.GetPurchaseUrlForAcquisitionOffer(actItem, offerId, siteId);
            LaunchUrl(launchUrl);
        }

        public void LaunchRenewUrl(string actItem)
        {
            Guard.ArgumentIsNotNull(actItem, nameof(actItem));

            Tracer.TraceInformation("Launch renew url");
            // Renew clicks are recorded without consulting the ignore list.
            _vpnUsageStatisticsSink.RenewButtonClicked(actItem);
            var launchUrl = _licenseStateService.LicenseType.GetRenewLicenseUrl(actItem);
            LaunchUrl(launchUrl);
        }

        public void LaunchLicenseDetailsUrl(string caller)
        {
            Guard.ArgumentIsNotNull(caller, nameof(caller));

            Tracer.TraceInformation("Launch license details url");

            // One read of LicenseType feeds both the statistics state and the URL, so the two stay
            // consistent even if the license changes in between.
            var license = _licenseStateService.LicenseType;
            _vpnUsageStatisticsSink.LicenseDetailsUrlOpened(caller, license.LicenseState);
            LaunchLicenseDetailsUrl(caller, license);
        }

        public void LaunchSubscriptionResumeUrl(string caller)
        {
            Guard.ArgumentIsNotNull(caller, nameof(caller));

            Tracer.TraceInformation("Launch license resume url");

            var license = _licenseStateService.LicenseType;
            _vpnUsageStatisticsSink.SubscriptionResumeUrlOpened(caller, license.LicenseState);

            // Resume opens the same license details URL, and only the statistics event differs.
            LaunchLicenseDetailsUrl(caller, license);
        }

        public void LaunchSubscriptionChangePayModeUrl(string caller)
        {
            Guard.ArgumentIsNotNull(caller, nameof(caller));

            Tracer.TraceInformation("Launch change pay mode license url");

            var license = _licenseStateService.LicenseType;
            _vpnUsageStatisticsSink.SubscriptionChangePayModeUrlOpened(caller, license.LicenseState);

            LaunchLicenseDetailsUrl(caller, license);
        }

        public void LaunchUrl(string url)
        {
            Tracer.TraceInformation($"Launch purchase url = {url}");
            LaunchInExternalBrowser(url);
        }

        private void LaunchInExternalBrowser(string url)
        {
            // Parses the text into a Uri and opens its AbsoluteUri. If parsing yields nothing, the
            // Otherwise branch only logs and no browser is started.
            url.TryParseUri().Lift(uri => uri.AbsoluteUri).Do(WebBrowserLauncher.OpenInDefaultBrowserAsync).Otherwise(() => Tracer.TraceError($"Invalid url: {url}"));
        }

        private void LaunchLicenseDetailsUrl(string caller, BaseLicenseType license)
        {
            var launchUrl = license.GetLicenseDetailsUrl(caller);
            LaunchUrl(launchUrl);
        }
    }
}
