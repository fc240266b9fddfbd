/*
 * Drives the promo alert for the privacy cleaner feature on top of the V2 promo base. The
 * constructor passes the alert request and the shared services to the base and copies the category
 * count from the request into a bindable property. The base's show-feature command records an
 * open-feature event and then calls NavigateToFeatureWindow here, which opens the privacy cleaner
 * preview. The feature id and the view tag tie statistics and purchase scenarios to this feature.
 */
using NorveVia.Kis.UI.Alerts.ViewModel.SaasFeaturesPromo.Enums;
using NorveVia.Kis.UI.Common.Services.Purchase;
using NorveVia.Kis.UI.OfferPrices.ViewModels;
using NorveVia.Kis.UI.Services.FeatureUsageStatistics.SaasFeaturesPromo;
using NorveVia.Kis.UI.Services.Purchase;
using NorveVia.Kis.UI.Services.Rebranding;
using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.Kis.UI.Ucp.Services;
using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.Platform.NativeInterop.Eka.Ipm;
using NorveVia.Platform.NativeInterop.Structs;
using NorveVia.Platform.UI.Shell.ApplicationButtonStatistics.Interfaces;
using NorveVia.Platform.UI.Shell.Ipm.Interfaces;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.UI.Common.Services.Purchase.Scenarios;
using NorveVia.UI.Common.Statistic.UiEventStatistics;
using NorveVia.UI.Core.Services.PromotableTierProviders;
using NorveVia.UI.Ipm.Services;
using NorveVia.UI.Platform.Ipm.Services;
using NorveVia.UI.Platform.Services.Alerts;
using NorveVia.UI.Platform.Services.Statistics.UiEventStatistics;

namespace NorveVia.Kis.UI.Alerts.ViewModel.SaasFeaturesPromo;

public sealed class PrivacyCleanerFeatureSaasPromoAlertViewModel
    : SaasFeaturePromoAlertV2ViewModel
{
    /// <summary>
    /// Taken from the alert request as is. Unlike the size values in the sibling alerts, it goes
    /// through no unit conversion.
    /// </summary>
    public uint CategoriesCount { get; set; }

    public PrivacyCleanerFeatureSaasPromoAlertViewModel(
        UcpService ucpService,
        IParameterizedAlertContext<PrivacyCleanerFeatureSaasPromoAlert> alertContext,
        SaasFeaturesPromoStatisticsSink statisticsSink,
        ViewNavigator viewNavigator,
        PurchaseScenarioHolder purchaseScenarioHolder,
        ProductEnvironment productEnvironment,
        IPurchaseUrlProvider purchaseUrlProvider,
        IpmContentProvider<TryTierButton> tryTierButtonProvider,
        IpmContentProvider<UpgradeProtectionPage> upgradeProtectionPageProvider,
        ITryTierButtonStatisticsSender tryTierButtonSender,
        ITryTierButtonHelper tryTierButtonHelper,
        IRebrandingParameters rebrandingParameters,
        IPromotableTierProvider promotableTierProvider,
        OfferPricesViewModel offerPricesViewModel,
        KisUiEventFactory uiEventFactory,
        IUiEventSender uiEventSender,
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
            uiEventFactory,
            uiEventSender,
            productType)
    {
        // The same request object the base received, read after the base constructor has finished.
        var alert = alertContext.RequestParameter;
        CategoriesCount = alert.CategoriesCount;
    }

    /// <summary>
    /// The base uses this id when it builds purchase scenario types for the try-tier and
    /// upgrade-protection buttons, together with whether details are visible.
    /// </summary>
    protected override FeatureId FeatureId => FeatureId.PerformanceTools_PrivacyCleaner;

    /// <summary>
    /// Opens the preview view rather than the cleaner itself. From the show-feature command, the
    /// scenario passed here is the empty one.
    /// </summary>
    protected override void NavigateToFeatureWindow(PurchaseScenario scenario) =>
        ViewNavigator.ShowPreviewPrivacyCleaner(scenario);

    /// <summary>
    /// Tag that marks purchase scenarios started from this balloon.
    /// </summary>
    protected override void FillPurchaseScenarioWithEvents(PurchaseScenario scenario) =>
        scenario.AddViewTag("PrivacyCleanerPromoBalloon");
}
