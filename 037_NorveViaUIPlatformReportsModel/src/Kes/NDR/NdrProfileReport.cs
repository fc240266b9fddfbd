/*
 * Maps the NDR profile view. The provider turns its rows into Profile events.
 */
using NorveVia.UI.Platform.Reports.Model.Common.Av;
using LinqToDB.Mapping;

namespace NorveVia.UI.Platform.Reports.Model.Kes.NDR
{
	[Table("NdrProfileReport_raw_View")]
	public sealed class NdrProfileReport : BaseAvProfileReportEvent
	{
	}
}
