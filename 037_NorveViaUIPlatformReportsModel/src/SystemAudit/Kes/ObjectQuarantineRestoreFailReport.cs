/*
 * Maps rows of ObjectQuarantineRestoreFailReport_raw through LinqToDB, adding a result code and
 * two paths, objectPath and objectRestorePath, to the BaseEvent columns.
 */
using LinqToDB.Mapping;

using System;
using System.Diagnostics.CodeAnalysis;
using System.Text.Json.Serialization;

using NorveVia.UI.Platform.Reports.Model.Common;

namespace NorveVia.UI.Platform.Reports.Model.SystemAudit.Kes
{
    [Table("ObjectQuarantineRestoreFailReport_raw")]
    public sealed class ObjectQuarantineRestoreFailReport : BaseEvent
    {
        /// <summary>
        /// Read from the result column and exposed under the name Error.
        /// </summary>
        [Column("result"), NotNull]
        public Int32 Error { get; set; }

        [Column("objectPath"), NotNull]
        public String ObjectPath { get; set; }

        /// <summary>
        /// A separate column from ObjectPath, and also declared NotNull.
        /// </summary>
        [Column("objectRestorePath"), NotNull]
        public String ObjectRestorePath { get; set; }
    }
}
