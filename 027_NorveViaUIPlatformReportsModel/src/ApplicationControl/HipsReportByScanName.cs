/*
 * Maps the HipsReportByScan_raw_View view using only the columns inherited from HipsReport.
 */
using LinqToDB.Mapping;

namespace NorveVia.UI.Platform.Reports.Model.ApplicationControl
{
    [Table("HipsReportByScan_raw_View")]
    public sealed class HipsReportByScanName : HipsReport
    {
    }
}
