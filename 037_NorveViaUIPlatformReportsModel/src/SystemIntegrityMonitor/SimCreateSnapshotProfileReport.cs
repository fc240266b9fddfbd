/*
 * Row type for the create-snapshot profile view; all its columns come from
 * BaseAvProfileReportEvent.
 */
using NorveVia.UI.Platform.Reports.Model.Common.Av;
using LinqToDB.Mapping;

namespace NorveVia.UI.Platform.Reports.Model.SystemIntegrityMonitor
{
    [Table("SimCreateSnapshotProfileReport_raw_View")]
    public sealed class SimCreateSnapshotProfileReport : BaseAvProfileReportEvent
    {
    }
}
