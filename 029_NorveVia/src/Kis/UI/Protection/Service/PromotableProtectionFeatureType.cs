namespace NorveVia.Kis.UI.Protection.Service;

/// <summary>
/// Тип функции защиты, для которого можно предусмотреть напоминание в агрегации защиты устройства
/// </summary>
public enum PromotableProtectionFeatureType
{
    /// <summary>
    /// Сетевой экран
    /// </summary>
    Firewall,

    /// <summary>
    /// Мониторинг сети
    /// </summary>
    NetworkMonitor,

    /// <summary>
    /// Предотвращение вторжений
    /// </summary>
    IntrusionPrevention,


    /// <summary>
    /// Умный дом
    /// </summary>
    SmartHomeMonitor
}
