/*
 * Maps rows of SystemAuditSelfDefenceReport_raw_View, adding a calling module path, a called
 * function code read into AppResult, and an object string to the SystemAuditBaseReport fields.
 */
using LinqToDB.Mapping;

using System;
using System.Diagnostics.CodeAnalysis;
using System.Text.Json.Serialization;

using NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting;

namespace NorveVia.UI.Platform.Reports.Model.SystemAudit.Kis
{
    [Table("SystemAuditSelfDefenceReport_raw_View")]
    public sealed class SystemAuditSelfDefenceReport : SystemAuditBaseReport
    {
        [Column("callingModulePath"), NotNull]
        public String CallingModulePath { get; set; }

        [Column("calledFunctionCode"), NotNull]
        public AppResult CalledFunctionCode { get; set; }

        [Column("object"), NotNull]
        public String Object { get; set; }
    }
}
