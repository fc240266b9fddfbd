/*
 * Records sell-screen promotion statistics through two channels. Every call adds an event to the
 * promo statistics sink, keyed by the view model's current feature. Button clicks also build a UI
 * event through the factory and send it at once. The view model is read on each call, so each
 * event reflects its state at that moment.
 */
using System;
using NorveVia.Kis.UI.Migration.ViewModel;
using NorveVia.Kis.UI.Services.FeatureUsageStatistics.SaasFeaturesPromo;
using NorveVia.Kis.UI.SellScreen.Enums;
using NorveVia.Kis.UI.SellScreen.Extensions;
using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.UI.Common.Statistic.UiEventStatistics;
using NorveVia.UI.Framework.Extensions.Strings;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Platform.Services.Statistics.UiEventStatistics;

namespace NorveVia.Kis.UI.SellScreen.Service;

public sealed class SellScreenStatisticSenderImplV1 : ISellScreenStatisticSender
{
    private readonly SellScreenViewModel _sellScreenViewModel;
    private readonly SaasFeaturesPromoStatisticsSink _statisticsSink;
    private readonly KisUiEventFactory _uiEventFactory;
    private readonly IUiEventSender _uiEventSender;

    public SellScreenStatisticSenderImplV1(
        SellScreenViewModel sellScreenViewModel,
        SaasFeaturesPromoStatisticsSink statisticsSink,
        KisUiEventFactory kisUiEventFactory,
        IUiEventSender uiEventSender)
    {
        // Each dependency is guarded against null here, so the methods below use them without
        // further checks.
        _sellScreenViewModel = Guard.EnsureArgumentIsNotNull(sellScreenViewModel);
        _statisticsSink = Guard.EnsureArgumentIsNotNull(statisticsSink);
        _uiEventFactory = Guard.EnsureArgumentIsNotNull(kisUiEventFactory);
        _uiEventSender = Guard.EnsureArgumentIsNotNull(uiEventSender);
    }

    public void SendFeatureUsageStatisticsWindowShown(string contentId) => _statisticsSink.AddEvent(_sellScreenViewModel.Feature, ContextualPromotionStatisticsSource.Contextual, ContextualPromotionStatisticsEvent.ContextualOfferWindowOpened);

    public void SendFeatureUsageStatisticsWindowClosed(string contentId) => _statisticsSink.AddEvent(_sellScreenViewModel.Feature, ContextualPromotionStatisticsSource.Contextual, ContextualPromotionStatisticsEvent.ContextualOfferWindowClosed);

    public void SendFeatureUsageStatistics(ContextualPromotionStatisticsSellScreenEvent ev, ContextualPromotionStatisticsSellScreenButtonType buttonType, uint? tier, string contentId = null, string tryTrialContentId = null)
    {
        // The sink gets the event first, whatever its type; a null
        // IsDefaultSellScreenPageIpmContent counts as false through the == true comparison.
        _statisticsSink.AddEvent(
            _sellScreenViewModel.Feature,
            ContextualPromotionStatisticsSource.Contextual,
            _sellScreenViewModel.IsDefaultSellScreenPageIpmContent == true,
            tier,
            buttonType,
            ev);

        // Only button clicks go on to produce a UI event; any other event stops after the sink
        // call.
        if (ev != ContextualPromotionStatisticsSellScreenEvent.ButtonClicked)
        {
            return;
        }

        // The assertion checks that contentId parses as a GUID; if it does not, TryParse leaves
        // contentIdGuid as Guid.Empty.
        Guard.Assert(Guid.TryParse(contentId, out var contentIdGuid));

        // The raw tier number is cast to KnownTiers and then mapped; a missing tier maps to
        // SellScreenTier.Unknown.
        var sellScreenTier = tier.HasValue ? ((KnownTiers)tier.Value).ToSellScreenTier() : SellScreenTier.Unknown;
        UiEvent uiEvent = null;
        // A trial click records a Try action, and the try-trial content id goes in as a second
        // GUID only when it is not blank.
        if (buttonType == ContextualPromotionStatisticsSellScreenButtonType.Trial)
        {
            if (tryTrialContentId.IsNotNullOrWhiteSpace())
            {
                Guard.Assert(Guid.TryParse(tryTrialContentId, out var tryTrialContentIdGuid));
                uiEvent = _uiEventFactory.CreateSellScreenActionEvent(_sellScreenViewModel, SellScreenAction.Try, sellScreenTier, contentIdGuid, tryTrialContentIdGuid);
            }
            else
            {
                uiEvent = _uiEventFactory.CreateSellScreenActionEvent(_sellScreenViewModel, SellScreenAction.Try, sellScreenTier, contentIdGuid);
            }
        }
        else if (buttonType == ContextualPromotionStatisticsSellScreenButtonType.Buy)
        {
            // A Buy click with a tier records Buy with the mapped tier; without a tier it records
            // Custom and passes no tier.
            if (tier.HasValue)
            {
                uiEvent = _uiEventFactory.CreateSellScreenActionEvent(_sellScreenViewModel, SellScreenAction.Buy, sellScreenTier, contentIdGuid);
            }
            else
            {
                uiEvent = _uiEventFactory.CreateSellScreenActionEvent(_sellScreenViewModel, SellScreenAction.Custom, contentIdGuid);
            }
        }

        // Button types other than Trial and Buy leave uiEvent null, so nothing reaches the UI
        // event sender.
        if (uiEvent is not null)
        {
            _uiEventSender.Send(uiEvent);
        }
    }

    /// <summary>
    /// Only the sink is finished here; UI events were already sent as each click was handled.
    /// </summary>
    public void FinalizeTransmission() => _statisticsSink.Finish();
}
