namespace NorveVia.UI.Core.Collections;

/// <summary>
/// Направления сортировки
/// </summary>
public enum SortDirection
{
    /// <summary>
    /// By ascending order. This is the default value, 0.
    /// </summary>
    Ascending,
    /// <summary>
    /// По убыванию
    /// </summary>
    Descending,
}
