/*
 * Maps the NDR wrong-server-certificate view, which carries no reason column.
 */
using LinqToDB.Mapping;

namespace NorveVia.UI.Platform.Reports.Model.Kes.NDR
{
	[Table("NdrWrongCertificateServerReport_raw_View")]
	public sealed class NdrWrongCertificateServerReport : NdrConnectionReport
	{
	}
}
