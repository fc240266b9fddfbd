/*
 * Maps rows of LegacySslProtocolBlockedReport_raw_View, adding a domain name and a protocol
 * version to the SystemAuditBaseReport fields; the version is read from sslVersion into an
 * SslVersion enum.
 */
using LinqToDB.Mapping;

using System;
using System.Diagnostics.CodeAnalysis;
using System.Text.Json.Serialization;

using NorveVia.Platform.NativeInterop.Enums.KesSpecific;

namespace NorveVia.UI.Platform.Reports.Model.SystemAudit.Kes
{
    [Table("LegacySslProtocolBlockedReport_raw_View")]
    public sealed class SystemAuditLegacySslProtocolBlockedReport : SystemAuditBaseReport
    {
        [Column("domainName"), NotNull]
        public String DomainName { get; set; }

        [Column("sslVersion"), NotNull]
        public SslVersion SslVersion { get; set; }
    }
}
