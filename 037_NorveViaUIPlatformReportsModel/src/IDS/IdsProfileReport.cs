using NorveVia.UI.Platform.Reports.Model.Common.Av;
using LinqToDB.Mapping;

namespace NorveVia.UI.Platform.Reports.Model.IDS
{
    /// <summary>
    /// A network attack blocker (IDS) task profile record, read by SystemAuditProviderKes. The view name follows its siblings'
    /// (class name + "_raw_View").
    /// </summary>
    [Table("IdsProfileReport_raw_View")]
    public sealed class IdsProfileReport : BaseAvProfileReportEvent
    {
    }
}
