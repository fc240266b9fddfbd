/*
 * Maps rows of SystemAuditLicenseParametersChangedReport_raw_View, adding to the
 * SystemAuditBaseReport fields one eventType column, read into the LicenseParametersChangedEvent
 * enum.
 */
using LinqToDB.Mapping;

using System.Diagnostics.CodeAnalysis;
using System.Text.Json.Serialization;

using NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting;

namespace NorveVia.UI.Platform.Reports.Model.SystemAudit.Kis
{
    [Table("SystemAuditLicenseParametersChangedReport_raw_View")]
    public sealed class SystemAuditLicenseParametersChangedReport : SystemAuditBaseReport
    {
        [Column("eventType"), NotNull]
        public LicenseParametersChangedEvent EventType { get; set; }
    }
}
