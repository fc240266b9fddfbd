/*
 * Builds the updater report feed from task and profile tables and wraps each row in an
 * UpdaterTaskReportUnion with a single slot set. Both sources can be restricted to a session id
 * taken from the custom filter properties. Task rows come first, followed by profile rows.
 */
using NorveVia.UI.Platform.Core.Helpers;
using NorveVia.UI.Platform.Core.Services;
using NorveVia.UI.Platform.Reports.Model.Updater;
using LinqToDB.Data;

namespace NorveVia.UI.Platform.Reports.Model;

public sealed class UpdaterTaskProvider : UnionProvider<UpdaterTaskReportUnion, UpdaterTaskReport, UpdaterTaskProfileReport>
{
	public UpdaterTaskProvider(string dbLocation) : base(dbLocation)
	{ }

	protected override IQueryable<UpdaterTaskReportUnion> GetItems(DataConnection db)
    {
        var scanTasks = CommonFilter(db.GetTable<UpdaterTaskReport>());
        var profileItems = CommonFilter(db.GetTable<UpdaterTaskProfileReport>());

        if (_parameters.FilterByCustomProperties.TryGetValue("SessionId", out var value))
        {
            // The custom property must hold a boxed int; a value of any other type makes the cast
            // throw.
            var sessionId = (int)value;
            scanTasks = scanTasks.Where(x => x.SessionId == sessionId);
            profileItems = profileItems.Where(x => x.SessionId == sessionId);
        }

        scanTasks = CommonFilter(scanTasks);
        profileItems = CommonFilter(profileItems);

        var result = scanTasks.Select(s => new UpdaterTaskReportUnion
            {
                TaskReport = s,
                TaskProfileReport = null
            })
            .AsEnumerable()
            .Concat(profileItems.Select(b => new UpdaterTaskReportUnion
            {
                TaskReport = null,
                TaskProfileReport = b
            }));

        return result.AsQueryable();
    }
}
