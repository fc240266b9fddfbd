/*
 * Maps rows of SystemAuditBrinenoLoginFromOtherProduct_raw_View, adding one NotNull login string
 * to the BaseEvent columns.
 */
using LinqToDB.Mapping;

using System;
using System.Diagnostics.CodeAnalysis;
using System.Text.Json.Serialization;

using NorveVia.UI.Platform.Reports.Model.Common;

namespace NorveVia.UI.Platform.Reports.Model.SystemAudit.Kis
{
    [Table("SystemAuditBrinenoLoginFromOtherProduct_raw_View")]
    public class SystemAuditBrinenoLoginFromOtherProduct : BaseEvent
    {
        [Column("login"), NotNull]
        public String Login { get; set; }
    }
}
