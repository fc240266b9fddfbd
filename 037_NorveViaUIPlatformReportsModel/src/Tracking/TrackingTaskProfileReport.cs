using NorveVia.UI.Platform.Reports.Model.Common.Av;
using LinqToDB.Mapping;

#nullable disable

namespace NorveVia.UI.Platform.Reports.Model.Tracking
{
    /// <summary>
    /// Отчёт трекинга для событий - не пользовательских действий.
    /// </summary>
    [Table("TrackingTaskProfileReport_raw_View")]
    public sealed class TrackingTaskProfileReport : BaseAvProfileReportEvent
    {
    }
}
