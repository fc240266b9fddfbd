/*
 * Maps the AVZ scan profile view, adding counts of problems found and fixed, and reads its rows
 * through a provider that applies the shared time and severity filter.
 */
using NorveVia.UI.Platform.Reports.Model.Common;
using NorveVia.UI.Platform.Reports.Model.Common.Av;
using LinqToDB;
using LinqToDB.Data;
using LinqToDB.Mapping;
using System.Linq;

namespace NorveVia.UI.Platform.Reports.Model;

[Table("AVZScanProfileReport_raw_view")]
public sealed class AVZScanProfileReport : BaseAvProfileReportEvent
{
    [NotNull]
    [Column("problemsFound")]
    public int? ProblemsFound { get; set; }

    [NotNull]
    [Column("problemsFixed")]
    public int? ProblemsFixed { get; set; }
}

public sealed class AVZScanProvider : DbItemsProvider<AVZScanProfileReport>
{
    public AVZScanProvider(string dbLocation) : base(dbLocation)
    {
    }

    protected override IQueryable<AVZScanProfileReport> GetItems(DataConnection db)
    {
        // CommonFilter leaves the table unfiltered until query parameters have been set.
        return CommonFilter(db.GetTable<AVZScanProfileReport>()).AsQueryable<AVZScanProfileReport>();
    }
}
