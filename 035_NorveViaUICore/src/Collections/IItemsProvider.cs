using System.Collections.Generic;

namespace NorveVia.UI.Core.Collections;

/// <summary>
/// Интерфейс источника записей
/// </summary>
/// <typeparam name="T">Тип записей</typeparam>
public interface IItemsProvider<T>
{
    /// <summary>
    /// Получить количество записей в источнике
    /// </summary>
    int FetchCount();

    /// <summary>
    /// Получить срез данных
    /// </summary>
    /// <param name="startIndex">Начальный индекс</param>
    /// <param name="count">Количество запрашиваемых записей</param>
    IList<T> FetchRange(int startIndex, int count);

    /// <summary>
    /// Создать новую коллекцию
    /// </summary>
    IItemsCollection<T> GetCollection();

    /// <summary>
    /// Sets the filter and sort parameters for later fetches. Earlier counts and ranges may no
    /// longer match afterwards.
    /// </summary>
    void SetQueryParameters(QueryParameters parameters);

    /// <summary>
    /// Stops a search that is running on this provider.
    /// </summary>
    void CancelSearch();
}
