/*
 * Reads DnD mode rows, turns each into a PerformanceEvent tagged DnDMode, and returns them ordered
 * by time stamp.
 */
namespace NorveVia.UI.Platform.Reports.Model.Performance;

using System.Collections.Generic;
using System.Linq;
using LinqToDB.Data;

public sealed class PerformanceDnDModeEventProvider : PerformanceBaseEventProvider
{
    public PerformanceDnDModeEventProvider(string dbLocation) : base(dbLocation)
    {
    }

    protected override IQueryable<PerformanceEvent> GetItems(DataConnection db)
    {
        return this.GetItemsList(db).AsQueryable();
    }

    private IEnumerable<PerformanceEvent> GetItemsList(DataConnection db)
    {
        var items = this.Items<PerformanceDnDModeEvent>(db, From);
        // AsEnumerable moves the sort into memory, so OrderBy runs over what Items returns rather
        // than inside the SQL query.
        var events = items.AsEnumerable().OrderBy(e => e.TimeStamp);
        return events;
    }

    private PerformanceEvent From(PerformanceDnDModeEvent row)
    {
        var item = this.FromBase(row);
        // FromBase leaves EventId unset, so it is copied here from the row.
        item.EventId = row.EventId;
        item.Type = PerformanceEventType.DnDMode;

        return item;
    }
}
