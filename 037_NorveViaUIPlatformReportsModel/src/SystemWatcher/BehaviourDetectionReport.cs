using NorveVia.UI.Platform.Reports.Model.Common.Av;
using LinqToDB.Mapping;

namespace NorveVia.UI.Platform.Reports.Model.SystemWatcher
{
    /// <summary>
    /// A behaviour detection record of the system watcher.
    /// </summary>
    [Table("BehaviourDetectionReport_raw_View")]
    public sealed class BehaviourDetectionReport : ApplicationDetectObjectInfoReport
    {
    }

    /// <summary>
    /// A behaviour detection task profile record.
    /// </summary>
    [Table("BehaviourDetectionProfileReport_raw_View")]
    public sealed class BehaviourDetectionProfileReport : BaseAvProfileReportEvent
    {
    }
}
