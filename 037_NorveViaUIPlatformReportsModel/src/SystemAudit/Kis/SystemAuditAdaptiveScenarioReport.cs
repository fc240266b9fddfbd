/*
 * Maps rows of SystemAuditAdaptiveScenarioReport_raw_View, adding a data string and the current
 * region to the BaseEvent columns; both are declared NotNull.
 */
using LinqToDB.Mapping;

using System;
using System.Diagnostics.CodeAnalysis;
using System.Text.Json.Serialization;

using NorveVia.UI.Platform.Reports.Model.Common;

namespace NorveVia.UI.Platform.Reports.Model.SystemAudit.Kis
{
    [Table("SystemAuditAdaptiveScenarioReport_raw_View")]
    public class SystemAuditAdaptiveScenarioReport : BaseEvent
    {
        [Column("data"), NotNull]
        public String Data { get; set; }

        [Column("currentRegion"), NotNull]
        public String CurrentRegion { get; set; }
    }
}
