using NorveVia.UI.Platform.Reports.Model.Common;

namespace NorveVia.UI.Platform.Reports.Model.AntiBanner.Group
{
    /// <summary>
    /// One site's anti-banner results over one interval, shown as a group of the anti-banner
    /// report; a group that stands for a task state change carries its profile event instead.
    /// </summary>
    public sealed class AntiBannerGroup : BaseEvent
    {
        public long IntervalGroup { get; set; }
        public string WebPageUrl { get; set; }
        public long BlockedBannerCount { get; set; }
        public long BlockedContentCount { get; set; }
        public long PassedBannerCount { get; set; }

        /// <summary>
        /// The profile event of the task state change, or null for a site group.
        /// </summary>
        public IBaseEvent Profile { get; set; }
    }
}
