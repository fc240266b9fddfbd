/*
 * Maps rows of SystemAuditLicensingSubsExpDateReport_raw_View; it inherits the verdict columns and
 * adds keyExpirationDate, kept as a raw Int64 with no date conversion here.
 */
using LinqToDB.Mapping;

using System;
using System.Diagnostics.CodeAnalysis;
using System.Text.Json.Serialization;

namespace NorveVia.UI.Platform.Reports.Model.SystemAudit.Kes
{
    [Table("SystemAuditLicensingSubsExpDateReport_raw_View")]
    public sealed class SystemAuditLicensingSubsExpDateReport : SystemAuditLicensingVerdictReport
    {
        [Column("keyExpirationDate"), NotNull]
        public Int64 KeyExpirationDate { get; set; }
    }
}
