/*
 * Maps the server connection error view and adds no columns to the connection base.
 */
using LinqToDB.Mapping;

namespace NorveVia.UI.Platform.Reports.Model.Kes.CloudXdr
{
	[Table("CloudXdrServerConnectionErrorReport_raw_View")]
	public sealed class CloudXdrServerConnectionErrorReport : CloudXdrConnectionReport
	{
	}
}
