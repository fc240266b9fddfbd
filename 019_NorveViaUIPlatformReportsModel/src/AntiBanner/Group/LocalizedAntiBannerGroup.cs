/*
 * Builds the header text for a grouped anti-banner report entry and exposes the group's interval
 * and page URL. With no profile, the header joins three parts with two spaces: the interval date,
 * a localized statistics line filled with the blocked banner, blocked content and passed counts,
 * and the page URL. With a profile, the header is a localized task-state line built from the
 * profile event's id, timestamp and an optional user phrase.
 */
using NorveVia.UI.Platform.Reports.Model.Common;
using NorveVia.UI.Platform.Reports.Model.Common.Av;

namespace NorveVia.UI.Platform.Reports.Model.AntiBanner.Group
{
    public sealed class LocalizedAntiBannerGroup : Common.LocalizedGroup<AntiBannerGroup>
    {
        public long IntervalGroup => SourceEvent.IntervalGroup;

        public string WebPageUrl => SourceEvent.WebPageUrl;

        public long SessionId { get; set; }

        protected override string LocalizeHeader(AntiBannerGroup source)
        {
            if (source.Profile == null)
            {
                return LocalizedDate(SourceEvent.IntervalGroup) + "  " +
                       Localize("DetailedReportsAntiBanner",
                           "WebSiteStatistics_Description",
                           "BlockedBannerCount", SourceEvent.BlockedBannerCount.ToString(),
                           "BlockedContentCount", SourceEvent.BlockedContentCount.ToString(),
                           "PassedObjectCount", SourceEvent.PassedBannerCount.ToString()) + "  " +
                       source.WebPageUrl;
            }

            var ev = source.Profile;

            // A null, empty or whitespace user name gives an empty User argument, so the header
            // then carries no user phrase.
            var user = string.IsNullOrWhiteSpace(((BaseAvProfileReportEvent)ev).UserName) ? ""
                : Localize("Reports_event_id",
                    "User",
                    "UserName", ((BaseAvProfileReportEvent)ev).UserName,
                    "UserType", LocalizeToUserType(((BaseAvProfileReportEvent)ev).UserType)
               );

            return Localize("Reports_event_id",
                "TaskStateHeader",
                "State", Localize("Reports_event_id", ((EventId)((BaseEvent)ev).EventId).ToString()),
                "TimeStamp", LocalizedDate(((BaseEvent)ev).TimeStamp),
                "User", user);
        }

        public override string ToString () => IntervalGroup + " " + Header;
    }
}
