/*
 * Lists the three places a contextual promotion statistic can come from.
 */
namespace NorveVia.Kis.UI.Services.FeatureUsageStatistics.SaasFeaturesPromo;

public enum ContextualPromotionStatisticsSource
{
    Alert,
    Tutorial,
    TiersComparison,
}
