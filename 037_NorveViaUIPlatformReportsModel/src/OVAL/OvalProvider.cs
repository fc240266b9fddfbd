/*
 * Supplies OVAL events by reading OvalScanProfileReport_raw_View rows through the inherited Items
 * helper. Each row becomes an OvalEvent through From, and the results are ordered by time stamp.
 * Profile reports are the only source read here, so every event carries OvalEventType.Profile.
 */
using System.Collections.Generic;
using System.Linq;
using LinqToDB.Data;

namespace NorveVia.UI.Platform.Reports.Model.OVAL;
public sealed class OvalProvider: DbItemsProvider<OvalEvent>
{
    public OvalProvider(string dbLocation)
        : base(dbLocation) {}

    protected override IQueryable<OvalEvent> GetItems(DataConnection db) => GetItemsList(db).AsQueryable();

    /// <summary>
    /// AsEnumerable switches to LINQ to Objects, so OrderBy sorts the mapped events in memory by
    /// ascending TimeStamp. Events with equal stamps keep their read order because OrderBy is
    /// stable.
    /// </summary>
    private IEnumerable<OvalEvent> GetItemsList(DataConnection db) => Items<OvalProfileReport>(db, From)
                                                                      .AsEnumerable()
                                                                      .OrderBy(e => e.TimeStamp);

    /// <summary>
    /// Copies the shared event fields and the profile fields one to one without transforming any
    /// value.
    /// </summary>
    private OvalEvent From(OvalProfileReport ovalReport) =>
        new OvalEvent
        {
            Severity             = ovalReport.Severity,
            TaskGroup            = ovalReport.TaskGroup,
            TaskId               = ovalReport.TaskId,
            TimeStamp            = ovalReport.TimeStamp,
            EventId              = ovalReport.EventId,

            ApplicationDirectory = ovalReport.ApplicationDirectory,
            ApplicationName      = ovalReport.ApplicationName,
            SessionId            = ovalReport.SessionId,
            Error                = ovalReport.Error,
            Verdict              = ovalReport.Verdict,
            DecisionReason       = ovalReport.DecisionReason,
            UserName             = ovalReport.UserName,
            UserType             = ovalReport.UserType,

            EventType            = OvalEventType.Profile,
        };
}
