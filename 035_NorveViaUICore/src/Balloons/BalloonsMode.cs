namespace NorveVia.UI.Core.Balloons;

/// <summary>
/// Возможные режимы работы с окнами баллончиков.
/// </summary>
public enum BalloonsMode
{
    /// <summary>
    /// Показать баллончик в режиме тоста.
    /// </summary>
    ShowBalloonsAsToasts,

    /// <summary>
    /// Показать баллончик в режиме обычного окна.
    /// </summary>
    ShowBalloonsAsWindows,

    // The callers' other names for the two modes: a popup is a toast, the app's own area a window.
    ShowBalloonsAsPopups = ShowBalloonsAsToasts,
    Toast = ShowBalloonsAsToasts,
    ShowBalloonsInAppArea = ShowBalloonsAsWindows,
    Windows = ShowBalloonsAsWindows,
    Legacy = ShowBalloonsAsWindows,
}
