using System;
using System.Linq;

namespace NorveVia.UI.Core.Collections;

/// <summary>
/// Представляет собой коллекцию записей, которое можно запрашивать равыше по <see cref="IItemsProvider{T}"/>
/// </summary>
public interface IItemsCollection<out T> : IDisposable
{
    /// <summary>
    /// Все записи. Требует выполнения всей выборки запроса.
    /// </summary>
    IQueryable<T> FetchAll();
}
