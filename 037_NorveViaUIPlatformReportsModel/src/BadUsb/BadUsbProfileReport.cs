using NorveVia.UI.Platform.Reports.Model.Common.Av;
using LinqToDB.Mapping;

namespace NorveVia.UI.Platform.Reports.Model.BadUsb
{
    /// <summary>
    /// A BadUSB protection task profile record, read by SystemAuditProviderKes. The view name follows its siblings'
    /// (class name + "_raw_View").
    /// </summary>
    [Table("BadUsbProfileReport_raw_View")]
    public sealed class BadUsbProfileReport : BaseAvProfileReportEvent
    {
    }
}
