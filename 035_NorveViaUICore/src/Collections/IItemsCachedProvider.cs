using System.Collections.Generic;

namespace NorveVia.UI.Core.Collections;

/// <summary>
/// A provider that can also serve ranges from its own cache as well as from the source.
/// </summary>
public interface IItemsCachedProvider<T> : IItemsProvider<T>
{
    /// <summary>
    /// Получить срез данных
    /// </summary>
    /// <param name="startIndex">Начальный индекс</param>
    /// <param name="count">Количество запрашиваемых записей</param>
    /// <param name="totalCount">Общее количество записей в выборке</param>
    IList<T> FetchRangeFromCache(int startIndex, int count, out int totalCount);

    /// <summary>
    /// Overload that does not report the total record count.
    /// </summary>
    IList<T> FetchRangeFromCache(int startIndex, int count);

    /// <summary>
    /// Registers an object that holds on to this cache. ValidateRefs later checks the registered
    /// references.
    /// </summary>
    void AddRef(object target);

    /// <summary>
    /// Checks the references added through AddRef.
    /// </summary>
    void ValidateRefs();
}
