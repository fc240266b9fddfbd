/*
 * Maps HipsProfileReport_raw rows onto the inherited profile-report columns and adds no columns.
 */
using NorveVia.UI.Platform.Reports.Model.Common.Av;

using LinqToDB.Mapping;

namespace NorveVia.UI.Platform.Reports.Model.ApplicationControl
{
    [Table("HipsProfileReport_raw")]
    public sealed class HipsProfileReport : BaseAvProfileReportEvent
    {
    }
}
