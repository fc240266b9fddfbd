using NorveVia.UI.Platform.Reports.Model.Common.Av;
using LinqToDB.Mapping;

namespace NorveVia.UI.Platform.Reports.Model.Updater
{
    /// <summary>
    /// Profile report table for actualization processing. 
    /// </summary>
    [Table("UpdaterTaskProfileReport_raw_View")]
    public sealed class UpdaterTaskProfileReport : BaseAvProfileReportEvent
    {
    }
}
