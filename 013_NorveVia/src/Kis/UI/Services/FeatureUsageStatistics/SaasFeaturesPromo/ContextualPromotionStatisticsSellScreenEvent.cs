/*
 * The three stages of a sell-screen button interaction: click, request shown and confirmed.
 */
namespace NorveVia.Kis.UI.Services.FeatureUsageStatistics.SaasFeaturesPromo;

public enum ContextualPromotionStatisticsSellScreenEvent
{
    ButtonClicked,
    RequestShown,
    RequestConfirmed
}
