/*
 * Maps rows of the CloudControl network report view. It derives from BaseEvent, not
 * ApplicationBaseEvent, so it has no application fields, and adds a non-null verdict, service,
 * group and URL.
 */
using NorveVia.UI.Platform.Reports.Model.Common;
using LinqToDB.Mapping;

namespace NorveVia.UI.Platform.Reports.Model.CloudControl
{
	[Table("CloudControlNetworkReport_raw_View")]
	public sealed class CloudControlNetworkReport : BaseEvent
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
		
		[Column("url")]
		[NotNull]
		public string Url { get; set; }
	}
}
