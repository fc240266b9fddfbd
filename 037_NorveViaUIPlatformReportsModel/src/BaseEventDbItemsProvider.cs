/*
 * Gives providers of BaseEvent-derived rows helpers that build a new event and copy the five
 * shared base fields onto it from a source row.
 */
using NorveVia.UI.Platform.Reports.Model.Common;
using NorveVia.UI.Platform.Reports.Model.Common.Av;
using LinqToDB;
using LinqToDB.DataProvider.SQLite;
using LinqToDB.Mapping;
using LinqToDB.SqlQuery;
using LinqToDB.Data;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Log.InterpolatedStringHandlers;
using NorveVia.UI.Core.Collections;

namespace NorveVia.UI.Platform.Reports.Model;

public abstract class BaseEventDbItemsProvider<T> : DbItemsProvider<T> where T : BaseEvent, new()
{
    protected BaseEventDbItemsProvider(string dbLocation) : base(dbLocation)
    {
    }

    /// <summary>
    /// Uses the parameterless constructor that the new() constraint guarantees; the result carries
    /// only the base fields, and every other property keeps its default.
    /// </summary>
    protected static T FromBase(BaseEvent row) => AddBaseEventsFields(new T(), row);

    /// <summary>
    /// Writes into the given target and returns that same instance, so a caller can set its own
    /// fields and then chain this call.
    /// </summary>
    protected static T AddBaseEventsFields(T targetEvent, BaseEvent row)
    {
        targetEvent.EventId = row.EventId;
        targetEvent.TimeStamp = row.TimeStamp;
        targetEvent.TaskGroup = row.TaskGroup;
        targetEvent.TaskId = row.TaskId;
        targetEvent.Severity = row.Severity;
        return targetEvent;
    }
}
