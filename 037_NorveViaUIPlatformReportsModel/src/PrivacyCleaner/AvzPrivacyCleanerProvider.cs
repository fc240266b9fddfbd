/*
 * Reads privacy cleaner scheduled-fix rows, converts each to an AvzPrivacyCleanerEvent, and
 * returns them sorted by time stamp in memory.
 */
namespace NorveVia.UI.Platform.Reports.Model.PrivacyCleaner;

using System.Collections.Generic;
using System.Linq;
using LinqToDB.Data;

public sealed class AvzPrivacyCleanerProvider : DbItemsProvider<AvzPrivacyCleanerEvent>
{
    public AvzPrivacyCleanerProvider(string dbLocation) : base(dbLocation)
    {
    }

    protected override IQueryable<AvzPrivacyCleanerEvent> GetItems(DataConnection db)
    {
        return GetItemsList(db).AsQueryable();
    }

    private IEnumerable<AvzPrivacyCleanerEvent> GetItemsList(DataConnection db)
    {
        var items = this.Items<AvzPrivacyCleanerReport>(db, From);
        return items.AsEnumerable().OrderBy(e => e.TimeStamp);
    }

    private AvzPrivacyCleanerEvent From(AvzPrivacyCleanerReport row)
    {
        // Copies the id, session, time, severity and task fields from the row, but sets UserType
        // to eInteractive for every row. The row's TaskState is not carried over.
        return new AvzPrivacyCleanerEvent()
        {
            EventId = row.EventId,
            SessionId = row.SessionId,
            TimeStamp = row.TimeStamp,
            Severity = row.Severity,
            UserType = UserOrigin.eInteractive,
            TaskGroup = row.TaskGroup,
            TaskId = row.TaskId,
        };
    }
}
