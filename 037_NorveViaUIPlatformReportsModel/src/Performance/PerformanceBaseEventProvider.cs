/*
 * Shared base for the performance providers, which build PerformanceEvent items from database
 * rows.
 */
namespace NorveVia.UI.Platform.Reports.Model.Performance;

using NorveVia.UI.Platform.Reports.Model.Common;
using LinqToDB.Data;

public abstract class PerformanceBaseEventProvider : DbItemsProvider<PerformanceEvent>
{
    public PerformanceBaseEventProvider(string dbLocation) : base(dbLocation)
    {
    }

    /// <summary>
    /// Copies only TimeStamp, TaskGroup, TaskId and Severity; EventId and Type stay at their
    /// defaults until the caller sets them.
    /// </summary>
    protected PerformanceEvent FromBase(BaseEvent row)
    {
        return new()
        {
            TimeStamp = row.TimeStamp,
            TaskGroup = row.TaskGroup,
            TaskId = row.TaskId,
            Severity = row.Severity,
        };
    }
}
