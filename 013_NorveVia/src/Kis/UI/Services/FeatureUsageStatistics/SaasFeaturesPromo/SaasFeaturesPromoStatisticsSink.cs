/*
 * Builds string keys for feature-promotion statistics and records them through the base sink under
 * the SaasFeaturesPromo feature. Plain events use the key shape feature_FeaturePromo_source_event.
 * Sell-screen events use the same prefix followed by a parameter made of an optional IPM_ prefix,
 * the button type, a tier name and the event. The key builders are static so other code can
 * produce identical keys, as AlertEventKey does for the alert-shown event.
 */
using NorveVia.Kis.UI.Services.FeatureUsageStatistics.SaasFeaturesPromo.Misc;
using NorveVia.Kis.UI.Services.FeatureUsageStatistics.StatisticsSink;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.UI.Core.Shared.Statistics;
using NorveVia.UI.Framework.Exceptions;
using NorveVia.UI.Platform.Services.Statistics.FeatureUsageStatistics;

namespace NorveVia.Kis.UI.Services.FeatureUsageStatistics.SaasFeaturesPromo
{
    public sealed class SaasFeaturesPromoStatisticsSink : StatisticsSinkBase
    {
        public const string Feature = "{0}";

        public const string FeaturePromo = "_FeaturePromo";

        public const string Source = "_{1}";

        public const string Event = "_{2}";

        /// <summary>
        /// Composes to "{0}_FeaturePromo_{1}_{2}", the same shape CreateEventKey produces by
        /// interpolation.
        /// </summary>
        public const string EventKeyTemplate = Feature + FeaturePromo + Source + Event;

        public const string Ipm = "{0}";

        public const string ButtonType = "{1}";

        public const string Tier = "{2}";

        public const string SellScreenEvent = "_{3}";

        /// <summary>
        /// Composes to "{0}{1}{2}_{3}", matching the order prefix, button, tier, event used in
        /// CreateSellScreenEventParameter.
        /// </summary>
        public const string SellScreenEventTemplate = Ipm + ButtonType + Tier + SellScreenEvent;

        public const string CustomContentPrefix = "IPM_";

        public SaasFeaturesPromoStatisticsSink(FeatureUsageStatisticsController statisticsController)
            : base(StatisticProneFeature.SaasFeaturesPromo, statisticsController) { }

        public void AddEvent(FeatureId? feature, ContextualPromotionStatisticsSource source, ContextualPromotionStatisticsEvent ev)
        {
            AddEvent(CreateEventKey(feature, source, ev));
        }

        public void AddEvent(FeatureId? feature, ContextualPromotionStatisticsSource source, bool isDefaultContent, uint? tier, ContextualPromotionStatisticsSellScreenButtonType buttonType, ContextualPromotionStatisticsSellScreenEvent ev)
        {
            AddEvent(CreateSellScreenEventKey(feature, source, isDefaultContent, tier, buttonType, ev));
        }

        public static string AlertEventValue(bool isFirstPromo) => $"IsFirstPromo = {isFirstPromo}";

        public static string AlertEventKey(FeatureId featureId)
            => CreateEventKey(featureId, ContextualPromotionStatisticsSource.Alert, ContextualPromotionStatisticsEvent.Shown);

        /// <summary>
        /// The alert key is fixed to the Alert source and the Shown event; the value records
        /// whether this was the first promotion, e.g. "IsFirstPromo = True".
        /// </summary>
        public void AlertShown(FeatureId featureId, bool isFirstPromo)
        {
            AddEvent(AlertEventKey(featureId), AlertEventValue(isFirstPromo));
        }

        public static string CreateEventKey(FeatureId? feature, ContextualPromotionStatisticsSource source, ContextualPromotionStatisticsEvent ev)
        {
            // A null feature interpolates as an empty string, so the key then starts with
            // "_FeaturePromo".
            return $"{feature}{FeaturePromo}_{source}_{ev}";
        }

        public static string CreateSellScreenEventKey(FeatureId? feature, ContextualPromotionStatisticsSource source, bool isDefaultContent, uint? tier, ContextualPromotionStatisticsSellScreenButtonType buttonType, ContextualPromotionStatisticsSellScreenEvent ev)
        {
            return $"{feature}{FeaturePromo}_{source}_{CreateSellScreenEventParameter(isDefaultContent, tier, buttonType, ev)}";
        }

        public static string CreateSellScreenEventParameter(bool isDefaultContent, uint? tier, ContextualPromotionStatisticsSellScreenButtonType buttonType, ContextualPromotionStatisticsSellScreenEvent ev)
        {
            // Example: custom content, tier 234, button B and event E give "IPM_BTier1_E". Default
            // content with an unmapped tier gives "B_E".
            return $"{(isDefaultContent ? string.Empty : CustomContentPrefix)}{buttonType}{CreateTierParameter(tier)}_{ev}";
        }

        private static string CreateTierParameter(uint? tier)
        {
            // Only 234 and 236 map to tier names; any other value, or null, adds nothing to the
            // key.
            return tier switch
            {
                234u => ContextualPromotionStatisticsTier.Tier1.ToString(),
                236u => ContextualPromotionStatisticsTier.Tier2.ToString(),
                _ => string.Empty,
            };
        }
    }
}
