/*
 * Maps rows of SystemAuditProductState_raw_View, adding one Boolean column, isOldState, declared
 * NotNull, to the BaseEvent columns.
 */
using LinqToDB.Mapping;

using System;
using System.Diagnostics.CodeAnalysis;
using System.Text.Json.Serialization;

using NorveVia.UI.Platform.Reports.Model.Common;

namespace NorveVia.UI.Platform.Reports.Model.SystemAudit.Kis
{
    [Table("SystemAuditProductState_raw_View")]
    public class SystemAuditProductState : BaseEvent
    {
        [Column("isOldState"), NotNull]
        public Boolean IsOldState { get; set; }
    }
}
