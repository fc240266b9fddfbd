/*
 * Maps rows of ObjectQuarantineDeleteFailReport_raw through LinqToDB, adding a result code and an
 * object path to the BaseEvent columns.
 */
using LinqToDB.Mapping;

using System;
using System.Diagnostics.CodeAnalysis;
using System.Text.Json.Serialization;

using NorveVia.UI.Platform.Reports.Model.Common;

namespace NorveVia.UI.Platform.Reports.Model.SystemAudit.Kes
{
    [Table("ObjectQuarantineDeleteFailReport_raw")]
    public sealed class ObjectQuarantineDeleteFailReport : BaseEvent
    {
        /// <summary>
        /// Read from the result column and exposed under the name Error.
        /// </summary>
        [Column("result"), NotNull]
        public Int32 Error { get; set; }

        [Column("objectPath"), NotNull]
        public String ObjectPath { get; set; }
    }
}
