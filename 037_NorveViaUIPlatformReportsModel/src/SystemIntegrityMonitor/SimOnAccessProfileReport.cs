/*
 * Row type for the on-access profile view, with only inherited BaseAvProfileReportEvent columns.
 */
using NorveVia.UI.Platform.Reports.Model.Common.Av;
using LinqToDB.Mapping;

namespace NorveVia.UI.Platform.Reports.Model.SystemIntegrityMonitor
{
    [Table("SimOnAccessProfileReport_raw_View")]
    public sealed class SimOnAccessProfileReport : BaseAvProfileReportEvent
    {
    }
}
