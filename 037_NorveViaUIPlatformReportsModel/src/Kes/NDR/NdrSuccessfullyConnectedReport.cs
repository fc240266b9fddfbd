/*
 * Maps the NDR successful connection view without adding columns.
 */
using LinqToDB.Mapping;

namespace NorveVia.UI.Platform.Reports.Model.Kes.NDR
{
	[Table("NdrSuccessfullyConnectedReport_raw_View")]
	public sealed class NdrSuccessfullyConnectedReport : NdrConnectionReport
	{
	}
}
