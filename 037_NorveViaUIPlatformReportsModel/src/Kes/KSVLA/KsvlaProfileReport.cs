/*
 * Maps the KSVLA profile view onto the shared profile-report columns and adds none.
 */
using NorveVia.UI.Platform.Reports.Model.Common.Av;
using LinqToDB.Mapping;

namespace NorveVia.UI.Platform.Reports.Model.Kes.KSVLA
{
	[Table("KsvlaProfileReport_raw_View")]
	public sealed class KsvlaProfileReport : BaseAvProfileReportEvent
	{
	}
}
