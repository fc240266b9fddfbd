/*
 * Names the two sell-screen buttons that statistics can distinguish: Buy and Try.
 */
namespace NorveVia.Kis.UI.Services.FeatureUsageStatistics.SaasFeaturesPromo;

public enum ContextualPromotionStatisticsSellScreenButtonType
{
    Buy,
    Try,
}
