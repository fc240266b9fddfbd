/*
 * Maps rows of SystemAuditLicensingDaysRemReport_raw_View; it inherits the licensing verdict and
 * error columns and adds one Int32 count, daysTillRemoval.
 */
using LinqToDB.Mapping;

using System;
using System.Diagnostics.CodeAnalysis;
using System.Text.Json.Serialization;

namespace NorveVia.UI.Platform.Reports.Model.SystemAudit.Kes
{
    [Table("SystemAuditLicensingDaysRemReport_raw_View")]
    public sealed class SystemAuditLicensingDaysRemReport : SystemAuditLicensingVerdictReport
    {
        [Column("daysTillRemoval"), NotNull]
        public Int32 DaysTillRemoval { get; set; }
    }
}
