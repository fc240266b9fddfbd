/*
 * Maps rows of SystemAuditProtectionComponentChangedReport_raw_View, adding to the BaseEvent
 * columns one protectionComponentId value, read into the ProtectionComponentId type.
 */
using LinqToDB.Mapping;

using System.Diagnostics.CodeAnalysis;
using System.Text.Json.Serialization;

using NorveVia.UI.Platform.Reports.Model.Common;

using NorveVia.Platform.NativeInterop.Eka.Bl;

namespace NorveVia.UI.Platform.Reports.Model.SystemAudit.Kis
{
    [Table("SystemAuditProtectionComponentChangedReport_raw_View")]
    public class SystemAuditProtectionComponentChangedReport : BaseEvent
    {
        [Column("protectionComponentId"), NotNull]
        public ProtectionComponentId ProtectionComponentId { get; set; }
    }
}
