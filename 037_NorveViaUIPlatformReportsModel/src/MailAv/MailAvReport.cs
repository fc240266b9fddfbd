/*
 * Binds MailAvReport_raw_View to the detected-object report columns inherited from
 * ApplicationDetectObjectInfoReport and adds nothing.
 */
using NorveVia.UI.Platform.Reports.Model.Common.Av;

namespace NorveVia.UI.Platform.Reports.Model.MailAv;

[Table("MailAvReport_raw_View")]
public class MailAvReport : ApplicationDetectObjectInfoReport
{
}
