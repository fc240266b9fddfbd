/*
 * Returns protection statistics rows straight from the table, passed through the inherited
 * CommonFilter. Unlike the event providers, it does no per-row conversion or sorting.
 */
using System.Linq;
using LinqToDB.Data;

namespace NorveVia.UI.Platform.Reports.Model.ProtectionStatistics;

public sealed class ProtectionStatisticsReportProvider : DbItemsProvider<ProtectionStatisticsReport>
{
    public ProtectionStatisticsReportProvider(string dbLocation) : base(dbLocation)
    {
    }

    protected override IQueryable<ProtectionStatisticsReport> GetItems(DataConnection db)
    {
        var reports = db.GetTable<ProtectionStatisticsReport>();
        var res = CommonFilter(reports).AsQueryable();
        return res;
    }
}
