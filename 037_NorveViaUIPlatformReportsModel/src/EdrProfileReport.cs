/*
 * Maps EDRProfileReport_raw rows to the shared profile event fields, adding none.
 */
using NorveVia.UI.Platform.Reports.Model.Common.Av;
using LinqToDB.Mapping;

namespace NorveVia.UI.Platform.Reports.Model;

[Table("EDRProfileReport_raw")]
public sealed class EdrProfileReport() : BaseAvProfileReportEvent()
{
}
