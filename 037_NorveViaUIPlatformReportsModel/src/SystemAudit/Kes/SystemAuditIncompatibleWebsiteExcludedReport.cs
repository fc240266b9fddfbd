/*
 * Maps rows of IncompatibleWebsiteExcludedReport_raw, a table name without the SystemAudit prefix
 * or the _View suffix, and adds a single domain name column.
 */
using LinqToDB.Mapping;

using System;
using System.Diagnostics.CodeAnalysis;
using System.Text.Json.Serialization;

namespace NorveVia.UI.Platform.Reports.Model.SystemAudit.Kes
{
    [Table("IncompatibleWebsiteExcludedReport_raw")]
    public sealed class SystemAuditIncompatibleWebsiteExcludedReport : SystemAuditBaseReport
    {
        [Column("domainName"), NotNull]
        public String DomainName { get; set; }
    }
}
