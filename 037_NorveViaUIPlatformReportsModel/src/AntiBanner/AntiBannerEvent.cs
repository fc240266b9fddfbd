/*
 * A flat, settable record of a single anti-banner report event, built on BaseEvent. It covers the
 * application, the user, the session, the URLs, the verdict and decision reasons, an error code
 * and an event type.
 */
using System;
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
        /// <summary>
        /// Every value-type property here is non-nullable, so a field that is never assigned reads
        /// as its default: false, 0 or the enum's zero member.
        /// </summary>
        public bool Blocked { get; set; }
        public long IntervalGroup { get; set; }
        public string WebPageUrl { get; set; }
        public string RequestUrl { get; set; }
        public string UserName { get; set; }
        public UserOrigin UserType { get; set; }
        public long SessionId { get; set; }
        public DecisionReason DecisionReason { get; set; }
        public int Error { get; set; }
        public AntiBannerEventType Type { get; set; }
    }
}
