/*
 * Turns sell-screen promotion actions into UI statistics events and sends each one at once through
 * the injected sender. Each public call picks a ContextualPromotionStatisticsEvent. Window
 * shown/closed events are fixed, and button actions are looked up in one of two tables. The
 * private helper then attaches a parsed content id when that event needs one, builds the event
 * from the view model and its Feature, and sends it. The view model's
 * IsDefaultSellScreenPageIpmContent flag, read on every call, picks the table. Nothing is queued,
 * so no finishing call is needed.
 */
using System.Collections.Generic;
using System.Collections.Immutable;
using NorveVia.Kis.UI.Migration.ViewModel;
using NorveVia.Kis.UI.Services.FeatureUsageStatistics.SaasFeaturesPromo;
using NorveVia.Kis.UI.Services.FeatureUsageStatistics.SaasFeaturesPromo.Misc;
using NorveVia.UI.Common.Statistic.UiEventStatistics;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Platform.Services.Statistics.UiEventStatistics;
using System;
using ContextualPromotionStatisticsSellScreenButtonType = NorveVia.Kis.UI.Services.FeatureUsageStatistics.SaasFeaturesPromo.ContextualPromotionStatisticsSellScreenButtonType;

namespace NorveVia.Kis.UI.SellScreen.Service
{
    public sealed class SellScreenStatisticSenderImplV2 : ISellScreenStatisticSender
    {
        private readonly SellScreenViewModel _sellScreenViewModel;
        private readonly KisUiEventFactory _uiEventFactory;
        private readonly IUiEventSender _uiEventSender;

        /// <summary>
        /// Table for default page content, keyed by (action, tier, button type); only tiers 234 and
        /// 236 appear, and the Standard button is mapped only with ShowPage. For example, (BuyNow,
        /// 236, AycTryClick) yields StfAycBuynowClickPlus, while any key not listed sends nothing.
        /// </summary>
        private readonly ImmutableDictionary<(ContextualPromotionStatisticsSellScreenEvent, uint, ContextualPromotionStatisticsSellScreenButtonType), ContextualPromotionStatisticsEvent> _buttonsToStatEventsDefaultMap =
            new Dictionary<(ContextualPromotionStatisticsSellScreenEvent, uint, ContextualPromotionStatisticsSellScreenButtonType), ContextualPromotionStatisticsEvent>
            {
                {(ContextualPromotionStatisticsSellScreenEvent.ShowPage, 234u, ContextualPromotionStatisticsSellScreenButtonType.AycTryClick), ContextualPromotionStatisticsEvent.StfAycTryClick},
                {(ContextualPromotionStatisticsSellScreenEvent.TryTrial, 234u, ContextualPromotionStatisticsSellScreenButtonType.AycTryClick), ContextualPromotionStatisticsEvent.StfAycTrytrialClick},
                {(ContextualPromotionStatisticsSellScreenEvent.BuyNow, 234u, ContextualPromotionStatisticsSellScreenButtonType.AycTryClick), ContextualPromotionStatisticsEvent.StfAycBuynowClick},
                {(ContextualPromotionStatisticsSellScreenEvent.ShowPage, 234u, ContextualPromotionStatisticsSellScreenButtonType.Standard), ContextualPromotionStatisticsEvent.StfShowStandard},
                {(ContextualPromotionStatisticsSellScreenEvent.ShowPage, 236u, ContextualPromotionStatisticsSellScreenButtonType.AycTryClick), ContextualPromotionStatisticsEvent.StfAycTryClickPlus},
                {(ContextualPromotionStatisticsSellScreenEvent.TryTrial, 236u, ContextualPromotionStatisticsSellScreenButtonType.AycTryClick), ContextualPromotionStatisticsEvent.StfAycTrytrialClickPlus},
                {(ContextualPromotionStatisticsSellScreenEvent.BuyNow, 236u, ContextualPromotionStatisticsSellScreenButtonType.AycTryClick), ContextualPromotionStatisticsEvent.StfAycBuynowClickPlus},
                {(ContextualPromotionStatisticsSellScreenEvent.ShowPage, 236u, ContextualPromotionStatisticsSellScreenButtonType.Standard), ContextualPromotionStatisticsEvent.StfShowPlus}
            }.ToImmutableDictionary();

        /// <summary>
        /// Table for other content, keyed by (action, button type) with no tier, so the same four
        /// events are used whatever tier the caller passes.
        /// </summary>
        private readonly ImmutableDictionary<(ContextualPromotionStatisticsSellScreenEvent, ContextualPromotionStatisticsSellScreenButtonType), ContextualPromotionStatisticsEvent> _buttonsToStatEventsCustomMap =
            new Dictionary<(ContextualPromotionStatisticsSellScreenEvent, ContextualPromotionStatisticsSellScreenButtonType), ContextualPromotionStatisticsEvent>
            {
                {(ContextualPromotionStatisticsSellScreenEvent.ShowPage, ContextualPromotionStatisticsSellScreenButtonType.AycTryClick), ContextualPromotionStatisticsEvent.PopupShow},
                {(ContextualPromotionStatisticsSellScreenEvent.TryTrial, ContextualPromotionStatisticsSellScreenButtonType.AycTryClick), ContextualPromotionStatisticsEvent.PopupTrytrialClick},
                {(ContextualPromotionStatisticsSellScreenEvent.BuyNow, ContextualPromotionStatisticsSellScreenButtonType.AycTryClick), ContextualPromotionStatisticsEvent.PopupBuynowClick},
                {(ContextualPromotionStatisticsSellScreenEvent.ShowPage, ContextualPromotionStatisticsSellScreenButtonType.Standard), ContextualPromotionStatisticsEvent.PopupShowStandard}
            }.ToImmutableDictionary();

        /// <summary>
        /// All three dependencies are required and checked here, since every send path uses the
        /// view model, the factory and the sender.
        /// </summary>
        public SellScreenStatisticSenderImplV2(SellScreenViewModel sellScreenViewModel, KisUiEventFactory kisUiEventFactory, IUiEventSender uiEventSender)
        {
            _sellScreenViewModel = Guard.EnsureArgumentIsNotNull(sellScreenViewModel);
            _uiEventFactory = Guard.EnsureArgumentIsNotNull(kisUiEventFactory);
            _uiEventSender = Guard.EnsureArgumentIsNotNull(uiEventSender);
        }

        /// <summary>
        /// Window events skip both tables and are sent whatever the content type or tier.
        /// </summary>
        public void SendFeatureUsageStatisticsWindowShown(string? contentId)
        {
            SendFeatureUsageStatisticsWithContentId(ContextualPromotionStatisticsEvent.StfPopupWindowShow, contentId);
        }

        public void SendFeatureUsageStatisticsWindowClosed(string? contentId)
        {
            SendFeatureUsageStatisticsWithContentId(ContextualPromotionStatisticsEvent.StfPopupWindowClose, contentId);
        }

        /// <summary>
        /// A combination found in neither table is dropped silently, with no event and no error.
        /// </summary>
        public void SendFeatureUsageStatistics(
            ContextualPromotionStatisticsSellScreenEvent ev, 
            ContextualPromotionStatisticsSellScreenButtonType buttonType, 
            uint? tier,
            string? contentId = null, 
            string? tryTrialContentId = null)
        {
            // The default table is used only when the flag is true and a tier is supplied. Default
            // content with a null tier therefore falls back to the tier-less custom table.
            if (_sellScreenViewModel.IsDefaultSellScreenPageIpmContent == true && tier != null)
            {
                // The tier is part of the key, so for example (ShowPage, 235, Standard) finds no
                // entry and nothing is sent.
                if (_buttonsToStatEventsDefaultMap.TryGetValue((ev, tier.Value, buttonType), out var uiStatEv))
                {
                    SendFeatureUsageStatisticsWithContentId(uiStatEv, contentId, tryTrialContentId);
                }
            }
            else
            {
                // Here the tier is ignored entirely: (TryTrial, AycTryClick) maps to
                // PopupTrytrialClick for any tier or none.
                if (_buttonsToStatEventsCustomMap.TryGetValue((ev, buttonType), out var uiStatEv))
                {
                    SendFeatureUsageStatisticsWithContentId(uiStatEv, contentId, tryTrialContentId);
                }
            }
        }

        public void FinalizeTransmission()
        {
            // nothing to do,  it's v2 implementation, direct sending
        }

        /// <summary>
        /// Shared end point of every public method: it builds one event and sends it right away.
        /// </summary>
        private void SendFeatureUsageStatisticsWithContentId(
            ContextualPromotionStatisticsEvent ev,
            string? contentId = null,
            string? tryTrialContentId = null)
        {
            // Stays null for events that do not require a content id, even when the caller passed
            // one.
            Guid? contentIdGuid = null;

            if (ev.IsIpmContentIdRequired())
            {
                // A null or non-GUID contentId makes TryParse return false, which is what the
                // assertion checks.
                Guard.Assert(Guid.TryParse(contentId, out var contentIdGuidTmp));
                contentIdGuid = contentIdGuidTmp;
            }

            // The view model and its current Feature are passed along with the event, so the event
            // reflects their state at the moment of sending.
            var uiEvent = _uiEventFactory.CreateSellScreenActionV2Event(_sellScreenViewModel, _sellScreenViewModel.Feature, ev, contentIdGuid);
            _uiEventSender.Send(uiEvent);
        }
    }
}
