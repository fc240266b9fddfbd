/*
 * Lists the contextual promotion events that can be reported, with attributes attached to each
 * member as metadata. All 18 members carry ContextualPromotionV2Stat, but only five carry
 * ContextualPromotionStat, so the first set is a subset of the second. Each member also declares
 * an EventAction (Show, Close, Click or SpecifyEventAction), and six of them set
 * ShouldHaveContentId to true.
 */
using NorveVia.Kis.UI.Services.FeatureUsageStatistics.SaasFeaturesPromo.Misc;
using NorveVia.Platform.NativeInterop.Eka.ProtectionStatistics.FeatureUsage;
namespace NorveVia.Kis.UI.Services.FeatureUsageStatistics.SaasFeaturesPromo;

public enum ContextualPromotionStatisticsEvent
{
    /// <summary>
    /// Shown and Closed are the only members whose action is Show or Close rather than Click, and
    /// both require a content id.
    /// </summary>
    [ContextualPromotionStat]
    [ContextualPromotionV2Stat]
    [ContextualPromotionUiEventAction(EventAction = EventAction.Show, ShouldHaveContentId = true)]
    Shown,
    [ContextualPromotionStat]
    [ContextualPromotionV2Stat]
    [ContextualPromotionUiEventAction(EventAction = EventAction.Close, ShouldHaveContentId = true)]
    Closed,

    [ContextualPromotionStat]
    [ContextualPromotionV2Stat]
    [ContextualPromotionUiEventAction(EventAction = EventAction.Click)]
    ShowTutorialButtonClicked,
    [ContextualPromotionStat]
    [ContextualPromotionV2Stat]
    [ContextualPromotionUiEventAction(EventAction = EventAction.Click)]
    TryTrialButtonClicked,
    /// <summary>
    /// Unlike the button clicks around it, this member has no ContextualPromotionStat, so it
    /// appears only in the V2 set.
    /// </summary>
    [ContextualPromotionV2Stat]
    [ContextualPromotionUiEventAction(EventAction = EventAction.Click)]
    ShowFeatureButtonClicked,
    [ContextualPromotionStat]
    [ContextualPromotionV2Stat]
    [ContextualPromotionUiEventAction(EventAction = EventAction.Click)]
    ShowTiersComparisonButtonClicked,
    /// <summary>
    /// From here to the end, every member names SpecifyEventAction instead of a concrete action.
    /// The Tier1, Tier2 and Ipm groups each run click, request shown, request confirmed and buy, in
    /// that order.
    /// </summary>
    [ContextualPromotionV2Stat]
    [ContextualPromotionUiEventAction(EventAction = EventAction.SpecifyEventAction)]
    TryTier1Click,
    [ContextualPromotionV2Stat]
    [ContextualPromotionUiEventAction(EventAction = EventAction.SpecifyEventAction)]
    TryTier1RequestShown,
    [ContextualPromotionV2Stat]
    [ContextualPromotionUiEventAction(EventAction = EventAction.SpecifyEventAction)]
    TryTier1RequestConfirmed,
    [ContextualPromotionV2Stat]
    [ContextualPromotionUiEventAction(EventAction = EventAction.SpecifyEventAction)]
    BuyTier1,
    [ContextualPromotionV2Stat]
    [ContextualPromotionUiEventAction(EventAction = EventAction.SpecifyEventAction)]
    TryTier2Click,
    [ContextualPromotionV2Stat]
    [ContextualPromotionUiEventAction(EventAction = EventAction.SpecifyEventAction)]
    TryTier2RequestShown,
    [ContextualPromotionV2Stat]
    [ContextualPromotionUiEventAction(EventAction = EventAction.SpecifyEventAction)]
    TryTier2RequestConfirmed,
    [ContextualPromotionV2Stat]
    [ContextualPromotionUiEventAction(EventAction = EventAction.SpecifyEventAction)]
    BuyTier2,
    /// <summary>
    /// Unlike the Tier1 and Tier2 groups, all four Ipm members require a content id.
    /// </summary>
    [ContextualPromotionV2Stat]
    [ContextualPromotionUiEventAction(EventAction = EventAction.SpecifyEventAction, ShouldHaveContentId = true)]
    IpmTryTierClick,
    [ContextualPromotionV2Stat]
    [ContextualPromotionUiEventAction(EventAction = EventAction.SpecifyEventAction, ShouldHaveContentId = true)]
    IpmTryTierRequestShown,
    [ContextualPromotionV2Stat]
    [ContextualPromotionUiEventAction(EventAction = EventAction.SpecifyEventAction, ShouldHaveContentId = true)]
    IpmTryTierRequestConfirmed,
    [ContextualPromotionV2Stat]
    [ContextualPromotionUiEventAction(EventAction = EventAction.SpecifyEventAction, ShouldHaveContentId = true)]
    IpmBuyTier
}
