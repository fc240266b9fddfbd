/*
 * Maps rows of SystemAuditConnectionBrokenReport_raw_View, adding a target server string and an
 * SslConnectionBrokenReason value, read from the reason column, to the SystemAuditBaseReport
 * fields.
 */
using LinqToDB.Mapping;

using System;
using System.Diagnostics.CodeAnalysis;
using System.Text.Json.Serialization;

using NorveVia.Platform.NativeInterop.Enums.KesSpecific;

namespace NorveVia.UI.Platform.Reports.Model.SystemAudit.Kes
{
    [Table("SystemAuditConnectionBrokenReport_raw_View")]
    public sealed class SystemAuditConnectionBrokenReport : SystemAuditBaseReport
    {
        [Column("targetServer"), NotNull]
        public String TargetServer { get; set; }

        [Column("reason"), NotNull]
        public SslConnectionBrokenReason Reason { get; set; }
    }
}
