/*
 * Holds one CloudControl event in flat form: user name and origin, session, error code, verdict,
 * optional decision reason, service, group, URL and event type. It has no table mapping of its
 * own.
 */
using NorveVia.UI.Platform.Reports.Model.Common;

namespace NorveVia.UI.Platform.Reports.Model.CloudControl
{
	public sealed class CloudControlEvent : ApplicationBaseEvent
	{
		public string UserName { get; set; }
		public UserOrigin UserType { get; set; }

		public int SessionId { get; set; }

		public int Error { get; set; }
		public Verdict Verdict { get; set; }
		public DecisionReason? DecisionReason { get; set; }
		public string ServiceName { get; set; }
		public string GroupName { get; set; }
		public string Url { get; set; }
		public CloudControlEventType Type { get; set; }
	}
}
