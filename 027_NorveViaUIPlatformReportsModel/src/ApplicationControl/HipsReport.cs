/*
 * Maps HipsReport_raw rows: the inherited detect-report columns plus a required action and HIPS
 * result type. Subclasses such as HipsReportByDetectName inherit both columns.
 */
using NorveVia.UI.Platform.Reports.Model.Common;
using NorveVia.UI.Platform.Reports.Model.Common.Av;

using LinqToDB.Mapping;

namespace NorveVia.UI.Platform.Reports.Model.ApplicationControl
{
    [Table("HipsReport_raw")]
    public class HipsReport : ApplicationDetectObjectInfoReport
    {
        [Column("action"), NotNull]
        public EventAction Action { get; set; }

        [Column("hipsResultType"), NotNull]
        public RDetectType HipsResultType { get; set; }
    }
}
