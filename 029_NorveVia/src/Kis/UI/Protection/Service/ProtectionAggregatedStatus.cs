namespace NorveVia.Kis.UI.Protection.Service;

/// <summary>
/// Состояние для агрегации защиты устройства
/// </summary>
public enum ProtectionAggregatedStatus
{
    /// <summary>
    /// Полная защита
    /// </summary>
    FullProtection,

    /// <summary>
    /// Частичная защита
    /// </summary>
    PartialProtection,

    /// <summary>
    /// Защита отсутствует
    /// </summary>
    NoProtection,

    /// <summary>
    /// Базовая защита
    /// </summary>
    BasicProtection
}
