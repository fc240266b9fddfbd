/*
 * Maps rows of SystemAuditUpdateFailed_raw_View, adding to the BaseEvent columns one reason
 * column, read into the UpdateFailReason enum.
 */
using LinqToDB.Mapping;

using System.Diagnostics.CodeAnalysis;
using System.Text.Json.Serialization;

using NorveVia.UI.Platform.Reports.Model.Common;
using NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting;

namespace NorveVia.UI.Platform.Reports.Model.SystemAudit.Kis
{
    [Table("SystemAuditUpdateFailed_raw_View")]
    public class SystemAuditUpdateFailed : BaseEvent
    {
        [Column("reason"), NotNull]
        public UpdateFailReason Reason { get; set; }
    }
}
