namespace NorveVia.UI.Platform.Ipm.Services;

/// <summary>
///     Тип покупки
/// </summary>
public enum IpmPurchaseType
{
    /// <summary>
    ///     Неизвестный тип
    /// </summary>
    None,
    
    /// <summary>
    ///     Покупка
    /// </summary>
    Buy,

    /// <summary>
    ///     Продление
    /// </summary>
    Renew,

    /// <summary>
    ///     Обновление
    /// </summary>
    Upgrade,

    /// <summary>
    ///     Провайдер подписки
    /// </summary>
    SubscriptionProvider,
}
