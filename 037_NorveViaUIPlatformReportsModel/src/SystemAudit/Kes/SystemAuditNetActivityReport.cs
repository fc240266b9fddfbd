/*
 * Maps rows of SystemAuditNetActivityReport_raw_View, adding a target server, an account, and four
 * Int64 watch-time and frequency values to the SystemAuditBaseReport fields.
 */
using LinqToDB.Mapping;

using System;
using System.Diagnostics.CodeAnalysis;
using System.Text.Json.Serialization;

namespace NorveVia.UI.Platform.Reports.Model.SystemAudit.Kes
{
    [Table("SystemAuditNetActivityReport_raw_View")]
    public sealed class SystemAuditNetActivityReport : SystemAuditBaseReport
    {
        [Column("targetServer"), NotNull]
        public String TargetServer { get; set; }

        [Column("account"), NotNull]
        public String Account { get; set; }

        /// <summary>
        /// The watch times are kept as raw Int64 values, with no conversion to a date here.
        /// </summary>
        [Column("previousWatchTime"), NotNull]
        public Int64? PreviousWatchTime { get; set; }

        [Column("currentWatchTime"), NotNull]
        public Int64? CurrentWatchTime { get; set; }

        [Column("suspiciousFrequencyTimes"), NotNull]
        public Int64? SuspiciousFrequencyTimes { get; set; }

        /// <summary>
        /// Paired with SuspiciousFrequencyTimes; the value is kept as stored and is not turned into
        /// a TimeSpan.
        /// </summary>
        [Column("suspiciousFrequencyPeriodInMinutes"), NotNull]
        public Int64? SuspiciousFrequencyPeriodInMinutes { get; set; }
    }
}
