/*
 * Two tier values, paralleling the Tier1 and Tier2 members of ContextualPromotionStatisticsEvent.
 */
namespace NorveVia.Kis.UI.Services.FeatureUsageStatistics.SaasFeaturesPromo;

public enum ContextualPromotionStatisticsTier
{
    Tier1,
    Tier2
}
