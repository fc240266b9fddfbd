/*
 * Maps rows of SystemAuditAdaptiveScenarioRedirectionReport_raw_View, adding a redirection site
 * and two region strings, current and previous, to the BaseEvent columns.
 */
using LinqToDB.Mapping;

using System;
using System.Diagnostics.CodeAnalysis;
using System.Text.Json.Serialization;

using NorveVia.UI.Platform.Reports.Model.Common;

namespace NorveVia.UI.Platform.Reports.Model.SystemAudit.Kis
{
    [Table("SystemAuditAdaptiveScenarioRedirectionReport_raw_View")]
    public class SystemAuditAdaptiveScenarioRedirectionReport : BaseEvent
    {
        [Column("redirectionSite"), NotNull]
        public String RedirectionSite { get; set; }

        [Column("currentRegion"), NotNull]
        public String CurrentRegion { get; set; }

        /// <summary>
        /// Stored in the same row as CurrentRegion.
        /// </summary>
        [Column("previousRegion"), NotNull]
        public String PreviousRegion { get; set; }
    }
}
