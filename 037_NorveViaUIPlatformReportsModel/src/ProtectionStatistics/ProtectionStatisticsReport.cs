/*
 * Row type for protection statistics. Each property is a non-null unsigned 64-bit counter mapped
 * to one column of ProtectionStatisticsReport_raw, a name without the _raw_View suffix that the
 * other report rows here use. Counters come in groups, such as allowed and blocked URLs, checked
 * and detected spam, and blocked attacks and applications.
 */
using NorveVia.UI.Platform.Reports.Model.Common;
using LinqToDB.Mapping;

namespace NorveVia.UI.Platform.Reports.Model.ProtectionStatistics
{
    [Table("ProtectionStatisticsReport_raw")]
    public sealed class ProtectionStatisticsReport : BaseEvent
    {
        /// <summary>
        /// Threats, vulnerabilities and neutralized counts sit beside TotalScanned; nothing here
        /// ties them together or checks that one bounds another.
        /// </summary>
        [Column("threats"), NotNull]
        public ulong Threats { get; set; }

        [Column("vulnerabilities"), NotNull]
        public ulong Vulnerabilities { get; set; }

        [Column("neutralized"), NotNull]
        public ulong Neutralized { get; set; }

        [Column("totalScanned"), NotNull]
        public ulong TotalScanned { get; set; }

        /// <summary>
        /// Malware URLs and phishing URLs each have an allowed and a blocked counter, while
        /// UrlsScanned has its own column.
        /// </summary>
        [Column("malwareUrlsAllowed"), NotNull]
        public ulong MalwareUrlsAllowed { get; set; }

        [Column("malwareUrlsBlocked"), NotNull]
        public ulong MalwareUrlsBlocked { get; set; }

        [Column("phishingUrlsAllowed"), NotNull]
        public ulong PhishingUrlsAllowed { get; set; }

        [Column("phishingUrlsBlocked"), NotNull]
        public ulong PhishingUrlsBlocked { get; set; }

        [Column("urlsScanned"), NotNull]
        public ulong UrlsScanned { get; set; }

        [Column("spamDetected"), NotNull]
        public ulong SpamDetected { get; set; }

        [Column("spamChecked"), NotNull]
        public ulong SpamChecked { get; set; }

        [Column("bannerBlocked"), NotNull]
        public ulong BannerBlocked { get; set; }

        [Column("bannerChecked"), NotNull]
        public ulong BannerChecked { get; set; }

        [Column("networkAttackBlocked"), NotNull]
        public ulong NetworkAttackBlocked { get; set; }

        [Column("applicationBlocked"), NotNull]
        public ulong ApplicationBlocked { get; set; }

        /// <summary>
        /// Each of the four Dnt counters maps its own request column; no total of them is stored.
        /// </summary>
        [Column("dntSocialNetworksRequests"), NotNull]
        public ulong DntSocialNetworksRequests { get; set; }

        [Column("dntWebAnalyticsRequests"), NotNull]
        public ulong DntWebAnalyticsRequests { get; set; }

        [Column("dntAdAgencyRequests"), NotNull]
        public ulong DntAdAgencyRequests { get; set; }

        [Column("dntWebBugsRequests"), NotNull]
        public ulong DntWebBugsRequests { get; set; }

        [Column("unwantedProgramsRemoved"), NotNull]
        public ulong UnwantedProgramsRemoved { get; set; }

        [Column("safeBrowserLaunches"), NotNull]
        public ulong SafeBrowserLaunches { get; set; }

        /// <summary>
        /// Compromised account checks and the leaks found are kept as two separate counts.
        /// </summary>
        [Column("compromisedAccountsChecked"), NotNull]
        public ulong CompromisedAccountsChecked { get; set; }

        [Column("compromisedAccountsLeaksDetected"), NotNull]
        public ulong CompromisedAccountsLeaksDetected { get; set; }
    }
}
