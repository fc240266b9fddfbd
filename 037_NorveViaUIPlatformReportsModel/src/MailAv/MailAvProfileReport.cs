/*
 * Binds MailAvProfileReport_raw_View to the inherited AV profile report columns, adding none of
 * its own.
 */
using NorveVia.UI.Platform.Reports.Model.Common.Av;

namespace NorveVia.UI.Platform.Reports.Model.MailAv;

[Table("MailAvProfileReport_raw_View")]
public class MailAvProfileReport : BaseAvProfileReportEvent
{
}
