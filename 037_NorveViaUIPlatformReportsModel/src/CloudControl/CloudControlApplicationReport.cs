/*
 * Maps rows of the CloudControl application report view to an application event with a verdict,
 * service name and group name, each declared non-null.
 */
using NorveVia.UI.Platform.Reports.Model.Common;
using LinqToDB.Mapping;

namespace NorveVia.UI.Platform.Reports.Model.CloudControl
{
	[Table("CloudControlApplicationReport_raw_View")]
	public sealed class CloudControlApplicationReport : ApplicationBaseEvent
	{
		[Column("verdict")]
		[NotNull]
		public Verdict Verdict { get; set; }

		[Column("serviceName")]
		[NotNull]
		public string ServiceName { get; set; }

		[Column("groupName")]
		[NotNull]
		public string GroupName { get; set; }
	}
}
