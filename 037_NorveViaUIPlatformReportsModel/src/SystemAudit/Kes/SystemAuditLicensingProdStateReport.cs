/*
 * Maps rows of SystemAuditLicensingProdStateReport_raw_View, adding activation error details and a
 * product State to the SystemAuditBaseReport fields.
 */
using LinqToDB.Mapping;

using System;
using System.Diagnostics.CodeAnalysis;
using System.Text.Json.Serialization;

using NorveVia.Platform.NativeInterop.Eka.Product;
using NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting;

namespace NorveVia.UI.Platform.Reports.Model.SystemAudit.Kes
{
    [Table("SystemAuditLicensingProdStateReport_raw_View")]
    public sealed class SystemAuditLicensingProdStateReport : SystemAuditBaseReport
    {
        /// <summary>
        /// Repeats the activation columns of SystemAuditLicensingVerdictReport, which this class
        /// does not derive from, so a change to one does not reach the other.
        /// </summary>
        [Column("activationErrorInfo"), NotNull]
        public LicensingErrorInfo LicensingErrorInfo { get; set; }

        [Column("activationError"), NotNull]
        public Int32 ActivationError { get; set; }

        [Column("productState"), NotNull]
        public State ProductState { get; set; }
    }
}
