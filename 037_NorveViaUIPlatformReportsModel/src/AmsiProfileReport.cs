/*
 * Maps the AMSI profile report view to a profile event row that adds no columns of its own.
 */
using NorveVia.UI.Platform.Reports.Model.Common;
using NorveVia.UI.Platform.Reports.Model.Common.Av;
using LinqToDB.Mapping;

namespace NorveVia.UI.Platform.Reports.Model;

[Table("AmsiProfileReport_raw_view")]
public sealed class AmsiProfileReport : BaseAvProfileReportEvent
{}
