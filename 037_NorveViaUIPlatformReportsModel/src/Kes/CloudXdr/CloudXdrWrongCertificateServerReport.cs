/*
 * Maps the wrong-server-certificate view. Unlike the agent variant, it carries no reason column.
 */
using LinqToDB.Mapping;

namespace NorveVia.UI.Platform.Reports.Model.Kes.CloudXdr
{
	[Table("CloudXdrWrongCertificateServerReport_raw_View")]
	public sealed class CloudXdrWrongCertificateServerReport : CloudXdrConnectionReport
	{
	}
}
