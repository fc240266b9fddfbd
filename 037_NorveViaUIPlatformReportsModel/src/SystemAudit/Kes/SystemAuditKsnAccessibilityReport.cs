/*
 * Maps rows of SystemAuditKsnAccessibilityReport_raw_View, adding two NotNull strings, url and
 * additionalInfo, to the SystemAuditBaseReport fields.
 */
using LinqToDB.Mapping;

using System;
using System.Diagnostics.CodeAnalysis;
using System.Text.Json.Serialization;

namespace NorveVia.UI.Platform.Reports.Model.SystemAudit.Kes
{
    [Table("SystemAuditKsnAccessibilityReport_raw_View")]
    public sealed class SystemAuditKsnAccessibilityReport : SystemAuditBaseReport
    {
        [Column("url"), NotNull]
        public String Url { get; set; }

        [Column("additionalInfo"), NotNull]
        public String AdditionalInfo { get; set; }
    }
}
