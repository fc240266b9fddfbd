namespace NorveVia.UI.Core.Balloons;

/// <summary>
/// Провайдер для получения настройки окна "Информация о событиях",
/// в каком виде показывать информацию.
/// </summary>
public interface IBalloonsModeProvider
{
    /// <summary>
    /// Значения настройки "В каком виде показывать информацию".
    /// </summary>
    BalloonsMode BalloonsMode { get; }
}
