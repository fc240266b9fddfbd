/*
 * Binds the CloudControl profile report view to the shared profile-report columns and adds none of
 * its own.
 */
using NorveVia.UI.Platform.Reports.Model.Common.Av;
using LinqToDB.Mapping;

namespace NorveVia.UI.Platform.Reports.Model.CloudControl
{
	[Table("CloudControlProfileReport_raw_View")]
	public sealed class CloudControlProfileReport : BaseAvProfileReportEvent
	{
	}
}
