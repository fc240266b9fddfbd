using NorveVia.UI.Platform.Reports.Model.Common.Av;
using LinqToDB.Mapping;

namespace NorveVia.UI.Platform.Reports.Model.WebAv
{
    /// <summary>
    /// Report table with Web Anti-Virus statistics.
    /// </summary>
    [Table("WebAvProfileReport_raw_View")]
    public class WebAvProfileReport : BaseAvProfileReportEvent
    {
    }
}
