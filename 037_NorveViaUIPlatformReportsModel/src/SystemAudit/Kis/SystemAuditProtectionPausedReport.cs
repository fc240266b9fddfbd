/*
 * Maps rows of SystemAuditProtectionPausedReport_raw_View, adding a manual-resume flag and an
 * Int32 pause duration to the BaseEvent columns.
 */
using LinqToDB.Mapping;

using System;
using System.Diagnostics.CodeAnalysis;
using System.Text.Json.Serialization;

using NorveVia.UI.Platform.Reports.Model.Common;

namespace NorveVia.UI.Platform.Reports.Model.SystemAudit.Kis
{
    [Table("SystemAuditProtectionPausedReport_raw_View")]
    public class SystemAuditProtectionPausedReport : BaseEvent
    {
        [Column("untilManualResume"), NotNull]
        public Boolean UntilManualResume { get; set; }

        /// <summary>
        /// Kept as a plain Int32, so it cannot exceed Int32.MaxValue; nothing here turns it into a
        /// TimeSpan.
        /// </summary>
        [Column("pauseDurationInSeconds"), NotNull]
        public Int32 PauseDurationInSeconds { get; set; }
    }
}
