using NorveVia.UI.Platform.Reports.Model.Common.Av;
using LinqToDB.Mapping;

namespace NorveVia.UI.Platform.Reports.Model.Firewall
{
    /// <summary>
    /// A firewall task profile record, read by SystemAuditProviderKes. The view name follows its siblings'
    /// (class name + "_raw_View").
    /// </summary>
    [Table("FirewallProfileReport_raw_View")]
    public sealed class FirewallProfileReport : BaseAvProfileReportEvent
    {
    }
}
