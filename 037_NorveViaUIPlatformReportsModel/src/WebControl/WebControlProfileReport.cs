/*
 * Binds WebControlProfileReport_raw_View to the inherited AV profile report columns without adding
 * any.
 */
using NorveVia.UI.Platform.Reports.Model.Common.Av;

namespace NorveVia.UI.Platform.Reports.Model.WebControl;

[Table("WebControlProfileReport_raw_View")]
public sealed class WebControlProfileReport : BaseAvProfileReportEvent
{
}
