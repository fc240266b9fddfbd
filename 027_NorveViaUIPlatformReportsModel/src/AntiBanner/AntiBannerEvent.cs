/*
 * Holds one anti-banner report event as settable properties on top of BaseEvent: the application
 * involved, the page and request URLs, the user session and the decision. Type tells which kind of
 * event it is.
 */
using NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting;
using NorveVia.UI.Platform.Reports.Model.Common;

namespace NorveVia.UI.Platform.Reports.Model.AntiBanner
{
    public sealed class AntiBannerEvent : BaseEvent
    {
        public VerdictReason VerdictReason { get; set; }

        public ApplicationType ApplicationAppid { get; set; }
        public string ApplicationDescription { get; set; }
        public string ApplicationDirectory { get; set; }
        public string ApplicationName { get; set; }
        public int ApplicationPid { get; set; }
        public bool Blocked { get; set; }
        public long IntervalGroup { get; set; }

        public string WebPageUrl { get; set; }
        public string RequestUrl { get; set; }

        public string UserName { get; set; }
        public UserOrigin UserType { get; set; }
        public long SessionId { get; set; }
        public DecisionReason DecisionReason { get; set; }
        public int Error { get; set; }
        /// <summary>
        /// These fields are not nullable, so a field that a given event kind does not fill holds
        /// its type's default value, such as 0 or null.
        /// </summary>
        public AntiBannerEventType Type { get; set; }
    }
}
