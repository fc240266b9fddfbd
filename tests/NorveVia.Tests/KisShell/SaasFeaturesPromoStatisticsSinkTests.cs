using NorveVia.Kis.UI.Services.FeatureUsageStatistics.SaasFeaturesPromo;
using NorveVia.Kis.UI.Services.FeatureUsageStatistics.SaasFeaturesPromo.Misc;
using NorveVia.Platform.UI.Shell.Services;
using Xunit;
using Event = NorveVia.Kis.UI.Services.FeatureUsageStatistics.SaasFeaturesPromo.ContextualPromotionStatisticsEvent;
using SellScreenEvent = NorveVia.Kis.UI.Services.FeatureUsageStatistics.SaasFeaturesPromo.ContextualPromotionStatisticsSellScreenEvent;
using Button = NorveVia.Kis.UI.Services.FeatureUsageStatistics.SaasFeaturesPromo.ContextualPromotionStatisticsSellScreenButtonType;

namespace NorveVia.Tests.KisShell
{
    /// <summary>
    /// The feature promotions' statistics keys: custom (IPM) content is marked, only the two known
    /// tiers are named, and each promotion event goes to the streams it is tagged with and says
    /// whether it needs a content id.
    /// </summary>
    public class SaasFeaturesPromoStatisticsSinkTests
    {
        [Theory]
        [InlineData(true, 234u, Button.Try, SellScreenEvent.RequestShown, "TryTier1_RequestShown")]
        [InlineData(false, 236u, Button.Buy, SellScreenEvent.ButtonClicked, "IPM_BuyTier2_ButtonClicked")]
        [InlineData(true, 235u, Button.Buy, SellScreenEvent.RequestConfirmed, "Buy_RequestConfirmed")]
        public void ASellScreenEventNamesCustomContentAndOnlyTheKnownTiers(bool isDefaultContent, uint tier, Button button, SellScreenEvent ev, string expected)
        {
            Assert.Equal(expected, SaasFeaturesPromoStatisticsSink.CreateSellScreenEventParameter(isDefaultContent, tier, button, ev));
        }

        [Fact]
        public void AnAlertKeyJoinsFeatureSourceAndEvent()
        {
            Assert.Equal("PerformanceTools_FeaturePromo_Alert_Shown", SaasFeaturesPromoStatisticsSink.AlertEventKey(FeatureId.PerformanceTools));
            Assert.Equal("_FeaturePromo_Tutorial_TryTier1_RequestShown",
                SaasFeaturesPromoStatisticsSink.CreateSellScreenEventKey(null, ContextualPromotionStatisticsSource.Tutorial, true, 234u, Button.Try, SellScreenEvent.RequestShown));
        }

        [Theory]
        [InlineData(Event.Shown, true, true)]
        [InlineData(Event.ShowFeatureButtonClicked, false, false)]
        public void EachEventGoesToTheStreamsItIsTaggedWith(Event ev, bool firstStream, bool needsContentId)
        {
            Assert.Equal((firstStream, true, needsContentId),
                (ev.IsContextualPromotionEvent(), ev.IsContextualPromotionV2Event(), ev.IsIpmContentIdRequired()));
        }
    }
}
