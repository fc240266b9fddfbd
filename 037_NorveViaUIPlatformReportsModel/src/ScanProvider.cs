/*
 * Builds the scan report feed from four tables: scan task rows, profile rows, profile settings
 * rows and OdsScanTaskFinishedReport rows. Each source can be narrowed to one session, then goes
 * through CommonFilter, and each row is wrapped in a ScanTaskReportUnion with a single report slot
 * set. The union's overrides then pick the timestamp, severity and event id from whichever slot is
 * filled.
 */
using NorveVia.UI.Platform.Core.Helpers;
using NorveVia.UI.Platform.Core.Services;
using NorveVia.UI.Platform.Reports.Model.Scan.Group;
using LinqToDB.Data;

namespace NorveVia.UI.Platform.Reports.Model;

public sealed class ScanProvider : UnionProvider<ScanTaskReportUnion, ScanTaskReport, ScanTaskProfileReport>
{
	public ScanProvider(string dbLocation) : base(dbLocation)
	{ }

	protected override IQueryable<ScanTaskReportUnion> GetItems(DataConnection db)
    {
        IQueryable<ScanTaskReport> scanTasks = db.GetTable<ScanTaskReport>();
        IQueryable<ScanTaskProfileReport> profileItems = db.GetTable<ScanTaskProfileReport>();
        // Settings rows are held as ScanTaskProfileReport, so they fill the same TaskProfileReport
        // slot as ordinary profile rows.
        IQueryable<ScanTaskProfileReport> profileSettingItems = db.GetTable<ScanTaskProfileSettingsReport>();
        IQueryable<OdsScanTaskFinishedReport> odsScanTasksFinished = db.GetTable<OdsScanTaskFinishedReport>();

        // When the custom properties contain SessionId, all four sources are narrowed to that
        // session before the common filter; without it, rows from every session are returned.
        if (_parameters.FilterByCustomProperties.TryGetValue("SessionId", out var value))
        {
            // The stored value must be a boxed int, or this cast throws InvalidCastException.
            var sessionId = (int)value;
            scanTasks = scanTasks.Where(x => x.SessionId == sessionId);
            profileItems = profileItems.Where(x => x.SessionId == sessionId);
            profileSettingItems = profileSettingItems.Where(x => x.SessionId == sessionId);
            odsScanTasksFinished = odsScanTasksFinished.Where(x => x.SessionId == sessionId);
        }

        scanTasks = CommonFilter(scanTasks);
        profileItems = CommonFilter(profileItems);
        profileSettingItems = CommonFilter(profileSettingItems);
        odsScanTasksFinished = CommonFilter(odsScanTasksFinished);

        var result = scanTasks.Select(s => new ScanTaskReportUnion
            {
                TaskReport = s,
                TaskProfileReport = null
            })
            .AsEnumerable()
            .Concat(profileItems.Select(b => new ScanTaskReportUnion
            {
                TaskReport = null,
                TaskProfileReport = b
            }))
            .Concat(profileSettingItems.Select(b => new ScanTaskReportUnion
            {
                TaskReport = null,
                TaskProfileReport = b
            }))
            .Concat(odsScanTasksFinished.Select(b => new ScanTaskReportUnion
            {
                TaskReport = null,
                TaskProfileReport = null,
                OdsScanTaskFinishedReport = b
            }));

        // Operators applied later to this queryable run in memory, not in the database.
        return result.AsQueryable();
    }
}
