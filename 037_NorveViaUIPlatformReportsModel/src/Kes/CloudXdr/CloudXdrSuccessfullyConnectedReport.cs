/*
 * Maps the successful connection view and adds nothing to the inherited IP address and tunnel
 * columns.
 */
using LinqToDB.Mapping;

namespace NorveVia.UI.Platform.Reports.Model.Kes.CloudXdr
{
	[Table("CloudXdrSuccessfullyConnectedReport_raw_View")]
	public sealed class CloudXdrSuccessfullyConnectedReport : CloudXdrConnectionReport
	{
	}
}
