/*
 * Declares the task report union that pairs mail AV detection rows with mail AV profile rows.
 */
namespace NorveVia.UI.Platform.Reports.Model.MailAv;

public sealed class MailAvReportEventUnion : TaskReportUnion<MailAvReport, MailAvProfileReport>
{
}
