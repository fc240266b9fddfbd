namespace NorveVia.Kis.UI.Services.Search;

/// <summary>
/// Тип страницы с поиском
/// </summary>
public enum SearchablePageType
{
    /// <summary>
    /// Страница с отчетами
    /// </summary>
    Reports,

    /// <summary>
    /// Страница с карантином
    /// </summary>
    Quarantine,

    /// <summary>
    /// Страница с поддержкой
    /// </summary>
    Support
}
