/*
 * Sends shown and click statistics for try-tier button content in three places: the sell screen,
 * SaaS promo alerts and the FRW screen. Each place has a shown and a click member. Sell-screen
 * calls also say whether the default sell-screen content was used, and promo-alert calls name the
 * FeatureId.
 */
using NorveVia.Platform.NativeInterop.Eka.Ipm;
using NorveVia.Platform.UI.Shell.Services;

namespace NorveVia.Platform.UI.Shell.ApplicationButtonStatistics.Interfaces
{
    public interface ITryTierButtonStatisticsSender
    {
        void SendSellScreenShownStatisticsAsync(TryTierButton tryTierButtonContent, bool isDefaultSellScreenContent);
        
        void SendSellScreenClickStatisticsAsync(TryTierButton tryTierButtonContent, bool isDefaultSellScreenContent);

        void SendSaasPromoAlertShownStatisticsAsync(TryTierButton tryTierButtonContent, FeatureId featureId);

        void SendSaasPromoAlertClickStatisticsAsync(TryTierButton tryTierButtonContent, FeatureId featureId);

        void SendFRWClickStatisticsAsync(TryTierButton tryTierButtonContent);

        void SendFRWShownStatisticsAsync(TryTierButton tryTierButtonContent);
    }
}
