/*
 * Maps the NDR server connection error view onto the connection base.
 */
using LinqToDB.Mapping;

namespace NorveVia.UI.Platform.Reports.Model.Kes.NDR
{
	[Table("NdrServerConnectionErrorReport_raw_View")]
	public sealed class NdrServerConnectionErrorReport : NdrConnectionReport
	{
	}
}
