/*
 * A non-generic list source that also controls group expansion and selection, raises collection
 * changes, orders by a column and holds a group-expanding callback.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Collections.Specialized;

namespace NorveVia.UI.Core.Collections.ViewModels;

/// <summary>
/// Интерфейс источника с записями
/// </summary>
public interface IVirtualSource : IList, IGroupController, INotifyCollectionChanged
{
    bool OrderBy(object columnId, ListSortDirection direction);

    Action<IVirtualGroup>? OnBeginExpanding { get; set; }
}
