/*
 * Maps the AMSI detection view to a report row type, then pairs it with AMSI profile reports in a
 * union that a provider reads from a database path.
 */
using NorveVia.UI.Platform.Reports.Model.Common.Av;
using LinqToDB.Mapping;

namespace NorveVia.UI.Platform.Reports.Model;

[Table("AmsiReport_raw_View")]
public class AmsiReport : ApplicationDetectObjectInfoReport
{
}

public sealed class AmsiEventUnion : TaskReportUnion<AmsiReport, AmsiProfileReport>
{
}

public sealed class AmsiProvider : UnionProvider<AmsiEventUnion, AmsiReport, AmsiProfileReport>
{
    public AmsiProvider(string dbLocation) : base(dbLocation)
    {
    }
}
