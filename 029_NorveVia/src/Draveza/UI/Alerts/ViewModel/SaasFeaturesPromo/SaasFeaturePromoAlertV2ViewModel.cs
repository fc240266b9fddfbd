/*
 * Provides the shared base for the V2 feature promo alerts. Each concrete alert passes its request
 * and services through this class to the older promo base and adds a feature id, a navigation
 * target and a view tag. This class adds the show-feature command and reports promo events as UI
 * events through the injected factory and sender. It also replaces the inherited statistics hooks
 * with empty overrides. It picks purchase scenario types for the try-tier and upgrade-protection
 * events and converts byte counts into a number and a text with units for the derived alerts.
 */
using NorveVia.Kis.UI.Alerts.ViewModel.SaasFeaturesPromo.Enums;
using NorveVia.Kis.UI.Common.Services.Purchase;
using NorveVia.Kis.UI.OfferPrices.ViewModels;
using NorveVia.Kis.UI.Services.FeatureUsageStatistics.SaasFeaturesPromo;
using NorveVia.Kis.UI.Services.FeatureUsageStatistics.SaasFeaturesPromo.Misc;
using NorveVia.Kis.UI.Services.Purchase;
using NorveVia.Kis.UI.Services.Purchase.TrialScenarios;
using NorveVia.Kis.UI.Services.Rebranding;
using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.Kis.UI.Ucp.Bl.PurchaseTool;
using NorveVia.Kis.UI.Ucp.Services;
using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.Platform.NativeInterop.Eka.Ipm;
using NorveVia.Platform.NativeInterop.Structs;
using NorveVia.Platform.UI.Shell.ApplicationButtonStatistics.Interfaces;
using NorveVia.Platform.UI.Shell.Ipm.Interfaces;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.UI.Common.Services.Purchase.Scenarios;
using NorveVia.UI.Common.Statistic.UiEventStatistics;
using NorveVia.UI.Core;
using NorveVia.UI.Core.Services.PromotableTierProviders;
using NorveVia.UI.Core.Statistic;
using NorveVia.UI.Core.Visuals.Converters.NumberConverters;
using NorveVia.UI.Framework.Exceptions;
using NorveVia.UI.Ipm.Services;
using NorveVia.UI.Platform.Ipm.Services;
using NorveVia.UI.Platform.Services.Alerts;
using NorveVia.UI.Platform.Services.Statistics.UiEventStatistics;
using System;
using System.Collections.Concurrent;
using System.Windows.Input;

namespace NorveVia.Kis.UI.Alerts.ViewModel.SaasFeaturesPromo;

[UiEventStatistics(Send = Send.Ucp)]
public abstract class SaasFeaturePromoAlertV2ViewModel
    : SaasFeaturePromoAlertViewModel
{
    /// <summary>
    /// Stored at this level because the older base constructor takes neither service. Both are
    /// checked for null only after that base has run.
    /// </summary>
    protected readonly KisUiEventFactory UiEventFactory;
    protected readonly IUiEventSender UiEventSender;

    /// <summary>
    /// Created in the constructor around the alert context. It records the open-feature event and
    /// then navigates.
    /// </summary>
    public ICommand ShowFeatureWindowCommand { get; set; }

    /// <summary>
    /// Called by ShowFeatureWindowCommand after the open-feature event is recorded. Each derived
    /// alert decides which view to open.
    /// </summary>
    protected abstract void NavigateToFeatureWindow(PurchaseScenario scenario);

    /// <inheritdoc/>
    protected SaasFeaturePromoAlertV2ViewModel(
        UcpService ucpService,
        IAlertContext alertContext,
        TrialTiersFeatureSaasPromoAlert alert,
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
            alert,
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
        UiEventFactory = uiEventFactory ?? throw new ArgumentNullException(nameof(uiEventFactory));
        UiEventSender = uiEventSender ?? throw new ArgumentNullException(nameof(uiEventSender));

        // |> Commands and other public methods :
        ShowFeatureWindowCommand = new AlertCommand(
            alertContext,
            () =>
                {
                    // Recorded before navigation, so the event is already sent if opening the view
                    // throws.
                    AddFeatureUsageStatistics(ContextualPromotionStatisticsEvent.OpenFeature);

                    // Opening the feature from the alert carries no purchase, so the empty
                    // scenario is passed.
                    NavigateToFeatureWindow(EmptyPurchaseScenario.Instance);
                });
    }

    /// <summary>
    /// Reports V2, matching the empty inherited hooks below and the V2-only filter in
    /// AddFeatureUsageStatistics.
    /// </summary>
    public override ContextualPromoStatisticsVersion StatisticsVersion =>
        ContextualPromoStatisticsVersion.V2;

    /// <summary>
    /// V2: not used.
    /// </summary>
    /// <inheritdoc/>
    public override void ModifyWindowShownEvent(UiEventBuilder builder)
    { }

    /// <summary>
    /// V2: not used.
    /// </summary>
    /// <inheritdoc/>
    public override void ModifyClickEvent(UiEventBuilder builder)
    { }

    /// <summary>
    /// V2: not used.
    /// </summary>
    /// <inheritdoc/>
    public override void ModifyViewModelTechnicalId(TechnicalIdBuilder builder)
    { }

    /// <summary>
    /// V2: not used.
    /// </summary>
    /// <inheritdoc/>
    public override void ModifyCommandTechnicalId(CommandInfo command, TechnicalIdBuilder builder)
    { }

    /// <inheritdoc/>
    /// <summary>
    /// V2: not used.
    /// </summary>
    protected override void InitializeStatistics()
    { }

    /// <inheritdoc/>
    /// <summary>
    /// V2: not used.
    /// </summary>
    protected override void FinalizeStatistics()
    { }

    /// <inheritdoc/>
    protected override void AddFeatureUsageStatistics(ContextualPromotionStatisticsEvent ev)
    {
        // Events that are not V2 events are dropped, and nothing is sent for them.
        if (ev.IsContextualPromotionV2Event())
        {
            var source = GetPromoStatSource();

            // IsFirstPromo is carried only when both the event and the source are Unknown. For
            // example, OpenFeature with any source fails the first test and gives null, which
            // leaves the flag out.
            var isFirstTrigger
                = ev == ContextualPromotionStatisticsEvent.Unknown
                  && source == ContextualPromotionStatisticsSource.Unknown
                    ? (bool?)IsFirstPromo
                    : null;

            // The action is derived from the event itself, and the event, the source and the flag
            // travel with it.
            var uiEvent = UiEventFactory.CreateFeatureSaasPromoAlertV2Event(
                this,
                ev.ToUiEventAction(),
                ev,
                source,
                isFirstTrigger);

            UiEventSender.Send(uiEvent);
        }
    }

    /// <summary>
    /// Only the try-tier and upgrade-protection events have a scenario type, each built from
    /// FeatureId and whether details are visible. Any other event throws UnexpectedValueException.
    /// </summary>
    protected override string GetPurchaseScenarioType(ContextualPromotionStatisticsEvent ev) =>
        ev switch
        {
            ContextualPromotionStatisticsEvent.TryTier =>
                PurchaseScenarioTypes.GetPromoAlertTryTrialButtonScenario(FeatureId, IsDetailsVisible),

            ContextualPromotionStatisticsEvent.UpgradeProtection =>
                PurchaseScenarioTypes.GetPromoAlertUpgradeProtectionButtonScenario(FeatureId, IsDetailsVisible),

            _ =>
                throw new UnexpectedValueException(
                    ev,
                    $"Have no purchase scenario for contextual promo statistics event.",
                    nameof(ev))
        };

    /// <summary>
    /// Returns the size in its display unit as an int, together with the converter's full text
    /// including the unit. Both values come from one converter instance, so they describe the same
    /// size.
    /// </summary>
    protected (int Number, string TextWithUnit) ConvertFilesSize(ulong filesSize)
    {
        var converter = new NumberToBytesStringConverter();

        // Cast to int to fit the int size properties of the derived alerts.
        var number = (int)converter.PresentSizeInUnits(filesSize);
        var textWithUnit = converter.Convert(filesSize);

        return (number, textWithUnit);
    }
}
