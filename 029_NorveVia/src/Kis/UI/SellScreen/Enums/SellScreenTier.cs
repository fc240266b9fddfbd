namespace NorveVia.Kis.UI.SellScreen.Enums;

/// <summary>
/// Уровень продукта для страницы SellScreen
/// </summary>
public enum SellScreenTier : uint
{
    /// <summary>
    /// Неизвестный
    /// </summary>
    Unknown = 0,

    /// <summary>
    /// Standard
    /// </summary>
    Standard = 234,

    /// <summary>
    /// Plus
    /// </summary>
    Plus = 236,

    /// <summary>
    /// Premium
    /// </summary>
    Premium = 290
}
