namespace NorveVia.Kis.UI.SellScreen.Enums;

/// <summary>
/// Действие на странице SellScreen
/// </summary>
public enum SellScreenAction
{
    /// <summary>
    /// Купить
    /// </summary>
    Buy,

    /// <summary>
    /// Попробовать
    /// </summary>
    Try,

    /// <summary>
    /// Пользовательское действие
    /// </summary>
    Custom
}
