using NorveVia.Kis.UI.SellScreen.Enums;
using NorveVia.Kis.UI.Services.FeatureUsageStatistics.SaasFeaturesPromo;

namespace NorveVia.Kis.UI.SellScreen.Service;

/// <summary>
/// Service for SellScreen feature promo usage statistics
/// </summary>
public interface ISellScreenStatisticSender
{
    /// <summary>
    /// Fire "Notion has been shown" statistic
    /// </summary>
    /// <param name="contentId">Notion content ID</param>
    void SendFeatureUsageStatisticsWindowShown(string contentId);

    /// <summary>
    /// Fire "Notion has been closed" statistic
    /// </summary>
    /// <param name="contentId">Notion content ID</param>
    void SendFeatureUsageStatisticsWindowClosed(string contentId);

    /// <summary>
    /// Нужно отправить статистику после того, как мы начали покупку
    /// </summary>
    /// <param name="ev">Событие</param>
    /// <param name="tier">tier from performancecfg</param>
    /// <param name="buttonType">Тип нажатой кнопки</param>
    /// <param name="contentId">Sell screen content ID</param>
    /// <param name="tryTrialContentId">Try trial content ID</param>
    void SendFeatureUsageStatistics(ContextualPromotionStatisticsSellScreenEvent ev, ContextualPromotionStatisticsSellScreenButtonType buttonType, uint? tier, string contentId = null,
        string tryTrialContentId = null);

    /// <summary>
    /// Let transmission statistics
    /// </summary>
    void FinalizeTransmission();
}
