/*
 * Maps rows of SystemAuditTaskCantBeExecuted_raw_View, adding a TaskId read from taskFailedToStart
 * and an error code to the BaseEvent columns.
 */
using LinqToDB.Mapping;

using System;
using System.Diagnostics.CodeAnalysis;
using System.Text.Json.Serialization;

using NorveVia.UI.Platform.Reports.Model.Common;

using NorveVia.Platform.NativeInterop.Bl.Common;

namespace NorveVia.UI.Platform.Reports.Model.SystemAudit.Kis
{
    [Table("SystemAuditTaskCantBeExecuted_raw_View")]
    public class SystemAuditTaskCantBeExecuted : BaseEvent
    {
        [Column("taskFailedToStart"), NotNull]
        public TaskId TaskFailedToStart { get; set; }

        /// <summary>
        /// Kept as a raw Int32 rather than an enum.
        /// </summary>
        [Column("error"), NotNull]
        public Int32 Error { get; set; }
    }
}
