/*
 * Maps rows of SystemAuditAdaptiveScenarioProhibitedLocationReport_raw_View to a BaseEvent with a
 * region, a domain and an isCategorySettings flag, all declared NotNull.
 */
using LinqToDB.Mapping;

using System;
using System.Diagnostics.CodeAnalysis;
using System.Text.Json.Serialization;

using NorveVia.UI.Platform.Reports.Model.Common;

namespace NorveVia.UI.Platform.Reports.Model.SystemAudit.Kis
{
    [Table("SystemAuditAdaptiveScenarioProhibitedLocationReport_raw_View")]
    public class SystemAuditAdaptiveScenarioProhibitedLocationReport : BaseEvent
    {
        [Column("region"), NotNull]
        public String Region { get; set; }

        [Column("domain"), NotNull]
        public String Domain { get; set; }

        /// <summary>
        /// A Boolean column, taken as stored.
        /// </summary>
        [Column("isCategorySettings"), NotNull]
        public Boolean IsCategorySettings { get; set; }
    }
}
