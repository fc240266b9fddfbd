/*
 * Maps the MDRProfileReport_raw_view view to the shared profile event fields with nothing added.
 */
using NorveVia.UI.Platform.Reports.Model.Common.Av;
using LinqToDB.Mapping;

namespace NorveVia.UI.Platform.Reports.Model;

[Table("MDRProfileReport_raw_view")]
public sealed class MDRProfileReport() : BaseAvProfileReportEvent()
{
}
