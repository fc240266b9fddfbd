namespace NorveVia.UI.Platform.Ipm.Services;

/// <summary>
///     Тип макета кнопки для покупки
/// </summary>
public enum IpmPurchaseButtonType
{
    /// <summary>
    ///     Неизвестный тип
    /// </summary>
    Unknown,
    
    /// <summary>
    ///     Покупка или продление
    /// </summary>
    BuyRenew,
    
    /// <summary>
    ///     Обновление
    /// </summary>
    Upgrade,
    
    /// <summary>
    ///     Провайдер подписки
    /// </summary>
    SubscriptionProvider,
}
