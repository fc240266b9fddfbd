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
}
