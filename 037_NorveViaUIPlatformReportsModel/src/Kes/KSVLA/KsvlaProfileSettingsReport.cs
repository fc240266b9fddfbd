/*
 * Maps the KSVLA profile settings view onto the shared profile-report columns without extra
 * fields.
 */
using NorveVia.UI.Platform.Reports.Model.Common.Av;
using LinqToDB.Mapping;

namespace NorveVia.UI.Platform.Reports.Model.Kes.KSVLA
{
	[Table("KsvlaProfileSettingsReport_raw_View")]
	public sealed class KsvlaProfileSettingsReport : BaseAvProfileReportEvent
	{
	}
}
