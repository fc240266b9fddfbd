/*
 * Drives the promo alert for the PC speed-up tool, joining the V2 promo base with the injected
 * speed-up computer view model. The constructor copies the junk-file size and the registry problem
 * count from the alert request. It then posts an update message to the unwanted-files and problems
 * child view models, so their data refresh is requested as soon as the alert is created. When the
 * user opens the feature, NavigateToFeatureWindow restarts the search only if the speed-up results
 * are stale or not filled, and then asks the speed-up view model to show its page. The speed-up
 * view model is the state shared between the constructor and navigation.
 */
using NorveVia.Kis.UI.Actors;
using NorveVia.Kis.UI.Alerts.ViewModel.SaasFeaturesPromo.Enums;
using NorveVia.Kis.UI.Common.Services.Purchase;
using NorveVia.Kis.UI.OfferPrices.ViewModels;
using NorveVia.Kis.UI.PerformanceTools;
using NorveVia.Kis.UI.PerformanceTools.ViewModel.Common;
using NorveVia.Kis.UI.PerformanceTools.ViewModel.Common.Messages;
using NorveVia.Kis.UI.PerformanceTools.ViewModel.SpeedUpComputer;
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
using System;

namespace NorveVia.Kis.UI.Alerts.ViewModel.SaasFeaturesPromo;

public sealed class PcSpeedUpFeatureSaasPromoAlertViewModel
    : SaasFeaturePromoAlertV2ViewModel
{
    /// <summary>
    /// Held for navigation. Its StoppedAt, State and SearchCommand decide whether a new search runs
    /// before its page is shown.
    /// </summary>
    private readonly SpeedUpComputerViewModel _speedupViewModel;

    /// <summary>
    /// The converter's size-in-units value cast to int, paired with the unit text in
    /// JunkFilesTotalSizeWithUnits.
    /// </summary>
    public int JunkFilesTotalSize { get; set; }

    public string JunkFilesTotalSizeWithUnits { get; set; }

    /// <summary>
    /// Copied unchanged from the alert request, with no unit conversion.
    /// </summary>
    public ulong RegistryProblemsCount { get; set; }

    public PcSpeedUpFeatureSaasPromoAlertViewModel(
        UcpService ucpService,
        IParameterizedAlertContext<PcSpeedUpFeatureSaasPromoAlert> alertContext,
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
        SpeedUpComputerViewModel speedupViewModel,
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
        // Checked before anything else in the body, so a null argument fails here with
        // ArgumentNullException instead of at the Post calls below.
        _speedupViewModel = speedupViewModel ?? throw new ArgumentNullException(nameof(speedupViewModel));

        var alert = alertContext.RequestParameter;
        (JunkFilesTotalSize, JunkFilesTotalSizeWithUnits) = ConvertFilesSize(alert.JunkFilesTotalSize);
        RegistryProblemsCount = alert.RegistryProblemsCount;

        // The refresh is requested at alert creation, not on navigation, and for both child view
        // models.
        speedupViewModel.UnwantedFilesViewModel.Post(new UpdateInfoMessage());
        speedupViewModel.ProblemsViewModel.Post(new UpdateInfoMessage());
    }

    protected override FeatureId FeatureId => FeatureId.PerformanceTools_SpeedUp;

    protected override void NavigateToFeatureWindow(PurchaseScenario scenario)
    {
        // Staleness is judged from when the last search stopped.
        var isOutdated = PerformanceToolsExtensions.IsOutdated(_speedupViewModel.StoppedAt);
        var state = _speedupViewModel.State;
        // Logs both values that decide whether a search is rerun, so the log shows why the page
        // opened with cached or fresh results.
        Trace.TraceInformation($"Show result of ProblemsViewModel and " +
            $"UnwantedFilesViewModel background tasks (SpeedUpComputerViewModel). isOutdated={isOutdated}; state={state}");

        // We will update background tasks, if the information is outdated.
        if (isOutdated || state != ViewModelState.Filled)
        {
            // A search also runs when State is anything other than Filled, even if the results are
            // not outdated. Only when isOutdated is false and the state is Filled are the cached
            // results shown as they are.
            _speedupViewModel.SearchCommand.Execute(null);
        }

        // Posted in every case and after any search has started, so the page is requested whether
        // or not a refresh was needed.
        _speedupViewModel.Post(new ShowSpeedUpComputerPageMessage());
    }

    /// <summary>
    /// Tag that marks purchase scenarios started from this balloon.
    /// </summary>
    protected override void FillPurchaseScenarioWithEvents(PurchaseScenario scenario) =>
        scenario.AddViewTag("PCSpeedUpPromoBalloon");
}
