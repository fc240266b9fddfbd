/*
 * Maps rows of SystemAuditLicensingDaysGraceExpReport_raw_View; it inherits the licensing verdict
 * and error columns and adds one Int32 count, daysTillGraceExpiration.
 */
using LinqToDB.Mapping;

using System;
using System.Diagnostics.CodeAnalysis;
using System.Text.Json.Serialization;

namespace NorveVia.UI.Platform.Reports.Model.SystemAudit.Kes
{
    [Table("SystemAuditLicensingDaysGraceExpReport_raw_View")]
    public sealed class SystemAuditLicensingDaysGraceExpReport : SystemAuditLicensingVerdictReport
    {
        [Column("daysTillGraceExpiration"), NotNull]
        public Int32 DaysTillGraceExpiration { get; set; }
    }
}
