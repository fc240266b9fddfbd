namespace NorveVia.UI.Core.Visuals.Ksde.Services;

/// <summary>
/// Категория VPN-региона
/// </summary>
public enum RegionCategory
{
    /// <summary>
    /// Регион базового пользователя
    /// </summary>
    Free,

    /// <summary>
    /// Самый быстрый регион VPN из набора для премиум-лицензий
    /// </summary>
    FastestPremium,

    /// <summary>
    /// Самый быстрый регион VPN из набора для базовых и премиум лицензий
    /// </summary>
    Fastest,

    /// <summary>
    /// Конкретный регион VPN
    /// </summary>
    Specific,

    /// <summary>
    /// Регион, который используется в режиме multihop как безопасный
    /// </summary>
    OptimalForMultihop,

    /// <summary>
    /// Состояние региона неопределенно
    /// </summary>
    Unknown,

    // The double-VPN region rows hide the description of a highly blocked region: the next free value.
    HighlyBlocked
}
