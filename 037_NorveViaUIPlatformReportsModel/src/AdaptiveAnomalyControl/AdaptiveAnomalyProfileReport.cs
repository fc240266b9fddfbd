using NorveVia.UI.Platform.Reports.Model.Common.Av;
using LinqToDB.Mapping;

namespace NorveVia.UI.Platform.Reports.Model.AdaptiveAnomalyControl
{
    /// <summary>
    /// An adaptive anomaly control task profile record, read by SystemAuditProviderKes. The view name follows its siblings'
    /// (class name + "_raw_View").
    /// </summary>
    [Table("AdaptiveAnomalyProfileReport_raw_View")]
    public sealed class AdaptiveAnomalyProfileReport : BaseAvProfileReportEvent
    {
    }
}
