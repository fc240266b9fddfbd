/*
 * Builds the view model for an alert that promotes the patch management feature, from an alert
 * payload that carries the number of updates found. The constructor passes all its services and
 * the payload to the shared promo base class unchanged. It then copies the update count into a
 * read-only property and checks that it is positive. The base class picks up the feature through
 * the FeatureId override. Unlike the do-not-track alert, this class does not override the trial
 * tier.
 */
using NorveVia.Kis.UI.Services.FeatureUsageStatistics.SaasFeaturesPromo;
using NorveVia.Kis.UI.Ucp.Services;
using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.Platform.NativeInterop.Structs;
using NorveVia.Platform.UI.Shell.ApplicationButtonStatistics.Interfaces;
using NorveVia.Platform.UI.Shell.Ipm.Interfaces;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Platform.Services.Alerts;
using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.Kis.UI.Common.Services.Purchase;
using NorveVia.Kis.UI.OfferPrices.ViewModels;
using NorveVia.UI.Core.Services.PromotableTierProviders;
using NorveVia.UI.Platform.Ipm.Services;
using NorveVia.Kis.UI.Services.Rebranding;
using NorveVia.UI.Platform.Toasts.Contracts;

namespace NorveVia.Kis.UI.Alerts.ViewModel.SaasFeaturesPromo
{
    public sealed class PatchManagementFeatureSaasPromoAlertViewModel : SaasFeaturePromoAlertViewModel
    {
        public PatchManagementFeatureSaasPromoAlertViewModel(
            UcpService ucpService,
            IParameterizedAlertContext<PatchManagementFeatureSaasPromoAlert> alertContext,
            SaasFeaturesPromoStatisticsSink statisticsSink,
            ViewNavigator viewNavigator,
            PurchaseScenarioHolder purchaseScenarioHolder,
            ProductEnvironment productEnvironment,
            IPurchaseUrlProvider purchaseUrlProvider,
            IpmContentProvider<NorveVia.Platform.NativeInterop.Eka.Ipm.TryTierButton> tryTierButtonProvider,
            IpmContentProvider<NorveVia.Platform.NativeInterop.Eka.Ipm.UpgradeProtectionPage> upgradeProtectionPageProvider,
            ITryTierButtonStatisticsSender tryTierButtonSender,
            ITryTierButtonHelper tryTierButtonHelper,
            IRebrandingParameters rebrandingParameters,
            IPromotableTierProvider promotableTierProvider,
            OfferPricesViewModel offerPricesViewModel,
            ProductType productType)
            : base(
                ucpService,
                alertContext,
                alertContext.RequestParameter,
                statisticsSink,
                viewNavigator,
                purchaseScenarioHolder,
                productEnvironment,
                purchaseUrlProvider,
                tryTierButtonProvider,
                upgradeProtectionPageProvider,
                tryTierButtonSender,
                tryTierButtonHelper,
                rebrandingParameters,
                promotableTierProvider,
                offerPricesViewModel,
                productType)
        {
            // This is the same payload object that was already handed to the base constructor.
            var patchManagementFeatureSaasPromoAlert = alertContext.RequestParameter;
            Guard.IsNotNull(patchManagementFeatureSaasPromoAlert);
            // The count is copied once, so later changes to the payload do not reach this
            // property.
            UpdatesCount = patchManagementFeatureSaasPromoAlert.UpdatesFound;
            // A payload that reports zero updates fails this check.
            Guard.Assert(UpdatesCount > 0, $"{nameof(UpdatesCount)} should be positive");
        }

        /// <summary>
        /// Tells the base class which feature this alert promotes.
        /// </summary>
        protected override FeatureId FeatureId => FeatureId.PatchManagement;

        /// <summary>
        /// Set only in the constructor, from the payload's UpdatesFound value.
        /// </summary>
        public uint UpdatesCount { get; }
    }
}
