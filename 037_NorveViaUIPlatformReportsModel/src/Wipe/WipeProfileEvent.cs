/*
 * Binds the wipe profile view. WipeEvent derives from this class, so it inherits the profile
 * columns.
 */
using NorveVia.UI.Platform.Reports.Model.Common.Av;

namespace NorveVia.UI.Platform.Reports.Model.Wipe;

[Table("WipeProfileReport_raw_View")]
public class WipeProfileEvent : BaseAvProfileReportEvent
{
}
