/*
 * Row type for the reset-status profile view, adding no columns of its own.
 */
using NorveVia.UI.Platform.Reports.Model.Common.Av;
using LinqToDB.Mapping;

namespace NorveVia.UI.Platform.Reports.Model.SystemIntegrityMonitor
{
    [Table("SimResetStatusProfileReport_raw_View")]
    public sealed class SimResetStatusProfileReport : BaseAvProfileReportEvent
    {
    }
}
