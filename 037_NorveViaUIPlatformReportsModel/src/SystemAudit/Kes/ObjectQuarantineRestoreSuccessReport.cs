/*
 * Maps rows of ObjectQuarantineRestoreSuccessReport_raw through LinqToDB; it has the same two path
 * columns as the restore-fail report but no result column.
 */
using LinqToDB.Mapping;

using System;
using System.Diagnostics.CodeAnalysis;
using System.Text.Json.Serialization;

using NorveVia.UI.Platform.Reports.Model.Common;

namespace NorveVia.UI.Platform.Reports.Model.SystemAudit.Kes
{
    [Table("ObjectQuarantineRestoreSuccessReport_raw")]
    public sealed class ObjectQuarantineRestoreSuccessReport : BaseEvent
    {
        [Column("objectPath"), NotNull]
        public String ObjectPath { get; set; }

        [Column("objectRestorePath"), NotNull]
        public String ObjectRestorePath { get; set; }
    }
}
