/*
 * Maps rows of SystemAuditLicensingDaysExpReport_raw_View; it inherits the licensing verdict and
 * error columns and adds one Int32 count, daysTillExpiration.
 */
using LinqToDB.Mapping;

using System;
using System.Diagnostics.CodeAnalysis;
using System.Text.Json.Serialization;

namespace NorveVia.UI.Platform.Reports.Model.SystemAudit.Kes
{
    [Table("SystemAuditLicensingDaysExpReport_raw_View")]
    public sealed class SystemAuditLicensingDaysExpReport : SystemAuditLicensingVerdictReport
    {
        [Column("daysTillExpiration"), NotNull]
        public Int32 DaysTillExpiration { get; set; }
    }
}
