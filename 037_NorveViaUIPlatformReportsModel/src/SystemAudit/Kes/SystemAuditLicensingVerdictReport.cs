/*
 * Base class for the DaysExp, DaysGraceExp, DaysRem and SubsExpDate licensing reports. It maps
 * SystemAuditLicensingVerdictReport_raw_View and adds activation error info, an error code and a
 * verdict to the SystemAuditBaseReport fields; each derived report declares its own Table name.
 */
using LinqToDB.Mapping;

using System;
using System.Diagnostics.CodeAnalysis;
using System.Text.Json.Serialization;

using NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting;

namespace NorveVia.UI.Platform.Reports.Model.SystemAudit.Kes
{
    [Table("SystemAuditLicensingVerdictReport_raw_View")]
    public class SystemAuditLicensingVerdictReport : SystemAuditBaseReport
    {
        [Column("activationErrorInfo"), NotNull]
        public LicensingErrorInfo LicensingErrorInfo { get; set; }

        [Column("activationError"), NotNull]
        public Int32 ActivationError { get; set; }

        [Column("licenseVerdict"), NotNull]
        public LicensingVerdict LicensingVerdict { get; set; }
    }
}
