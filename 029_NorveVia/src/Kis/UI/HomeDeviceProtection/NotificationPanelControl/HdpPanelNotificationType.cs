namespace NorveVia.Kis.UI.HomeDeviceProtection.NotificationPanelControl;

/// <summary>
/// Тип об отображаемой статусной панели
/// </summary>
public enum HdpPanelNotificationType
{
    /// <summary>
    /// Все хорошо
    /// </summary>
    AllOk = 0,

    /// <summary>
    /// Предупреждение
    /// </summary>
    Warning,

    /// <summary>
    /// Внимание
    /// </summary>
    Attention,

    /// <summary>
    /// Отключено
    /// </summary>
    Disconnected,
}
