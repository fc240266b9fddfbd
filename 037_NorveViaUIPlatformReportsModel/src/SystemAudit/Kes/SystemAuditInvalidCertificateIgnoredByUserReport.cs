/*
 * Maps rows of InvalidCertificateIgnoredByUserReport_raw_View, adding a domain name and a
 * certificate status to the SystemAuditBaseReport fields.
 */
using LinqToDB.Mapping;

using System;
using System.Diagnostics.CodeAnalysis;
using System.Text.Json.Serialization;

using NorveVia.Platform.NativeInterop.Enums.TrafficProcessing;

namespace NorveVia.UI.Platform.Reports.Model.SystemAudit.Kes
{
    [Table("InvalidCertificateIgnoredByUserReport_raw_View")]
    public sealed class SystemAuditInvalidCertificateIgnoredByUserReport : SystemAuditBaseReport
    {
        [Column("domainName"), NotNull]
        public String DomainName { get; set; }

        /// <summary>
        /// Read from certificateStatus into the CertificateStatus enum type; the property has the
        /// same name as its type.
        /// </summary>
        [Column("certificateStatus"), NotNull]
        public CertificateStatus CertificateStatus { get; set; }
    }
}
