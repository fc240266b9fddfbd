/*
 * Maps the CloudXdr profile view. The provider keeps only rows whose EventId is 218.
 */
using NorveVia.UI.Platform.Reports.Model.Common.Av;
using LinqToDB.Mapping;

namespace NorveVia.UI.Platform.Reports.Model.Kes.CloudXdr
{
	[Table("CloudXdrProfileReport_raw_View")]
	public sealed class CloudXdrSettingsChanged : BaseAvProfileReportEvent
	{
	}
}
