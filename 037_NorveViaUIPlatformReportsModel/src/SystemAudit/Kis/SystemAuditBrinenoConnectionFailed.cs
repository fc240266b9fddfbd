/*
 * Maps rows of SystemAuditBrinenoConnectionFailed_raw_View, adding to the BaseEvent columns a
 * single failReason value, read into the BrinenoConnectionFailedReason enum.
 */
using LinqToDB.Mapping;

using System.Diagnostics.CodeAnalysis;
using System.Text.Json.Serialization;

using NorveVia.UI.Platform.Reports.Model.Common;
using NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting;

namespace NorveVia.UI.Platform.Reports.Model.SystemAudit.Kis
{
    [Table("SystemAuditBrinenoConnectionFailed_raw_View")]
    public class SystemAuditBrinenoConnectionFailed : BaseEvent
    {
        [Column("failReason"), NotNull]
        public BrinenoConnectionFailedReason FailReason { get; set; }
    }
}
