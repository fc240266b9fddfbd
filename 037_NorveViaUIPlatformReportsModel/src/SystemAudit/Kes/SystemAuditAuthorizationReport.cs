/*
 * Maps rows of SystemAuditAuthorizationReport_raw_View, adding a reason and a result to the
 * SystemAuditBaseReport fields; both columns are read into enum types.
 */
using LinqToDB.Mapping;

using System.Diagnostics.CodeAnalysis;
using System.Text.Json.Serialization;

using NorveVia.Platform.NativeInterop.Eka.KiskesCommon;

namespace NorveVia.UI.Platform.Reports.Model.SystemAudit.Kes
{
    [Table("SystemAuditAuthorizationReport_raw_View")]
    public class SystemAuditAuthorizationReport : SystemAuditBaseReport
    {
        [Column("reason"), NotNull]
        public SecureDesktopRequestReason Reason { get; set; }

        /// <summary>
        /// Declared NotNull, like the reason column.
        /// </summary>
        [Column("result"), NotNull]
        public InputCredentialResult Result { get; set; }
    }
}
