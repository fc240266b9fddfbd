/*
 * Maps HipsRcDetectionReport_raw rows using only the columns inherited from HipsReport.
 */
using LinqToDB.Mapping;

namespace NorveVia.UI.Platform.Reports.Model.ApplicationControl
{
    [Table("HipsRcDetectionReport_raw")]
    public sealed class HipsRcDetectionReport : HipsReport
    {
    }
}
