/*
 * Supplies the default GetItems for task report feeds. Each table goes through CommonFilter, and
 * each row is wrapped in T with only one of TaskReport or TaskProfileReport set. The resulting
 * sequences are then concatenated in memory. The four-parameter variant adds a settings table
 * whose type derives from the profile report type, so its rows fill the same TaskProfileReport
 * slot. Derived providers override GetItems to add session filters or extra sources.
 */
using NorveVia.UI.Platform.Core.Helpers;
using NorveVia.UI.Platform.Reports.Model.Common;
using LinqToDB.Data;

namespace NorveVia.UI.Platform.Reports.Model;

public class UnionProvider<T, TTaskReport, TTaskProfileReport> : DbItemsProvider<T>
    where T : TaskReportUnion<TTaskReport, TTaskProfileReport>, new() where TTaskReport : BaseEvent
    where TTaskProfileReport : BaseEvent
{
    public UnionProvider(string dbLocation) : base(dbLocation)
    { }

    protected override IQueryable<T> GetItems(DataConnection db)
    {
        var scanTasks = CommonFilter(db.GetTable<TTaskReport>());
        var profileItems = CommonFilter(db.GetTable<TTaskProfileReport>());

        // The null! only silences the nullable warning; the union's getters fall back to
        // TaskReport whenever the profile slot is null.
        var leftQuery = scanTasks.Select(s => new T
        {
            TaskReport = s,
            TaskProfileReport = null!
        });

        var rightQuery = profileItems.Select(b => new T
        {
            TaskReport = null,
            TaskProfileReport = b
        });

        // AsEnumerable ends database translation, so each query runs separately and its rows are
        // appended in memory; nothing is matched between the sources.
        var innerJoin = leftQuery
                        .AsEnumerable()
                        .Concat(rightQuery);

        // Filters or sorts applied to the returned queryable run over the in-memory items.
        return innerJoin.AsQueryable();
    }
}

/// <summary>
/// Adds a third source typed as the settings report. The TTaskProfileSettingsReport :
/// TTaskProfileReport constraint lets its rows be stored in TaskProfileReport.
/// </summary>
public class UnionProvider<T, TTaskReport, TTaskProfileReport, TTaskProfileSettingsReport>
    : UnionProvider<T, TTaskReport, TTaskProfileReport>
    where T : TaskReportUnion<TTaskReport, TTaskProfileReport>, new() where TTaskReport : BaseEvent
    where TTaskProfileReport : BaseEvent where TTaskProfileSettingsReport : TTaskProfileReport
{
    public UnionProvider(string dbLocation) : base(dbLocation)
    { }

    protected override IQueryable<T> GetItems(DataConnection db)
    {
        var scanTasks = CommonFilter(db.GetTable<TTaskReport>());
        var profileItems = CommonFilter(db.GetTable<TTaskProfileReport>());
        var profileSettingItems = CommonFilter(db.GetTable<TTaskProfileSettingsReport>());

        var leftQuery = scanTasks.Select(s => new T
        {
            TaskReport = s,
            TaskProfileReport = null!
        });

        var rightQuery = profileItems.Select(b => new T
        {
            TaskReport = null,
            TaskProfileReport = b
        });

        var secondRightQuery = profileSettingItems.Select(b => new T
        {
            TaskReport = null,
            TaskProfileReport = b
        });

        // The output lists task rows first, then profile rows, then settings rows.
        var innerJoin = leftQuery
                        .AsEnumerable()
                        .Concat(rightQuery)
                        .Concat(secondRightQuery);
        return innerJoin.AsQueryable();
    }
}
