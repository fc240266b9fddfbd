/*
 * Opens licensing web pages for the user. Purchase sends the user to a renewal or a buy link,
 * depending on the current license state. ContactProvider opens the subscription provider's page,
 * or the product ISP URL as a fallback. Every dependency is created lazily from its factory on
 * first use, and all opening goes through KesOpenUrlService.
 */
namespace NorveVia.Kes.UI.Services
{
    using System;
    using NorveVia.Kes.UI.Licensing.Extensions;
    using NorveVia.Kes.UI.Licensing.Services;
    using NorveVia.Platform.NativeInterop.Eka.KesPlatform.Licensing;
    using NorveVia.Platform.UI.Shell.Services;
    using NorveVia.UI.Framework.Guards;
    using NorveVia.UI.Framework.Log;

    /// <summary>
    /// Service for purchasing license and extending current subscription
    /// </summary>
    public sealed class PurchaseService
    {
        private static readonly ComponentTracer Trace = ComponentTracer.Get("Services");

        private readonly Lazy<ProductEnvironment> _productEnvironment;
        private readonly Lazy<KesLicenseStateProvider> _licenseStateProvider;
        private readonly Lazy<KesOpenUrlService> _openUrlService;

        public PurchaseService(Func<ProductEnvironment> productEnvironment,
            Func<KesLicenseStateProvider> licenseStateProvider,
            Func<KesOpenUrlService> openUrlService)
        {
            _productEnvironment = new Lazy<ProductEnvironment>(Guard.EnsureArgumentIsNotNull(productEnvironment, nameof(productEnvironment)));
            _licenseStateProvider = new Lazy<KesLicenseStateProvider>(Guard.EnsureArgumentIsNotNull(licenseStateProvider, nameof(licenseStateProvider)));
            _openUrlService = new Lazy<KesOpenUrlService>(Guard.EnsureArgumentIsNotNull(openUrlService, nameof(openUrlService)));
        }

        /// <summary>
        /// The referer is not checked here; a null value is rejected by OpenUrl's own guard.
        /// </summary>
        public void Purchase(string refererUrl)
        {
            CheckLicensesInfo licenseStateInfo = _licenseStateProvider.Value.GetLicenseState();
            // The renew link is chosen only when the license state reports renewal available;
            // otherwise the buy link is used.
            string url = licenseStateInfo.IsLicenseRenewAvailable ? _productEnvironment.Value.LicenseRenewLink : _productEnvironment.Value.LicenseBuyLink;

            _openUrlService.Value.OpenUrl(url, refererUrl);
        }

        /// <summary>
        /// Unlike Purchase, this rejects an empty or whitespace referer up front. Callers that omit
        /// the optional arguments get the primary license for slot "EDR_OPTIMUM".
        /// </summary>
        public void ContactProvider(string refererUrl, bool isPrimary = true, string slotId = "EDR_OPTIMUM")
        {
            Guard.ArgumentIsNotNullOrWhiteSpace(refererUrl, nameof(refererUrl));

            CheckLicensesInfo licenseStateInfo = _licenseStateProvider.Value.GetLicenseState();
            CheckLicenseInstanceInfo licenseInstanceInfo = licenseStateInfo.GetCheckLicenseInstanceInfo(isPrimary, slotId);
            // The fallback applies only when ProviderUrl is null; an empty ProviderUrl skips
            // IspUrl and is then logged as unset.
            string url = licenseInstanceInfo.ActiveLicenseCheckInfo.KeyInfo.SubscriptionInfo.ProviderUrl
                ?? _productEnvironment.Value.IspUrl;

            // A missing URL is only logged, so the caller gets no exception and no page opens.
            if (string.IsNullOrWhiteSpace(url))
            {
                Trace.TraceError($"Unable to contact provider since provider URL is not set.");
            }
            else
            {
                _openUrlService.Value.OpenUrl(url, refererUrl);
            }
        }
    }
}
