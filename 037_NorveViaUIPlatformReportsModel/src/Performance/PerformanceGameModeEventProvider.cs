/*
 * Reads gaming mode rows, turns each into a PerformanceEvent tagged GamingMode, and returns them
 * ordered by time stamp. It follows the DnD mode provider except for the row type and the tag.
 */
namespace NorveVia.UI.Platform.Reports.Model.Performance;

using System.Collections.Generic;
using System.Linq;
using LinqToDB.Data;

public sealed class PerformanceGameModeEventProvider : PerformanceBaseEventProvider
{
    public PerformanceGameModeEventProvider(string dbLocation) : base(dbLocation)
    {
    }

    protected override IQueryable<PerformanceEvent> GetItems(DataConnection db)
    {
        return this.GetItemsList(db).AsQueryable();
    }

    private IEnumerable<PerformanceEvent> GetItemsList(DataConnection db)
    {
        var items = this.Items<PerformanceGamingModeEvent>(db, From);
        // Sorting follows AsEnumerable, so it runs in memory over the rows Items returns.
        var events = items.AsEnumerable().OrderBy(e => e.TimeStamp);
        return events;
    }

    private PerformanceEvent From(PerformanceGamingModeEvent row)
    {
        var item = this.FromBase(row);
        item.EventId = row.EventId;
        item.Type = PerformanceEventType.GamingMode;

        return item;
    }
}
