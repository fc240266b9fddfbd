namespace NorveVia.UI.Core.Collections.ViewModels;

/// <summary>
/// Возвращает значения полей, по которым выполняется фильтрация и сортировка
/// </summary>
public interface IQueryParameterizable
{
    /// <summary>
    /// Сформировать набор значений
    /// </summary>
    QueryParameters GetQueryParameters();
}
