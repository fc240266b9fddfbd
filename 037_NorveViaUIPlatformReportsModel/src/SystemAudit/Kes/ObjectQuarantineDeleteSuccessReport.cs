/*
 * Maps rows of ObjectQuarantineDeleteSuccessReport_raw through LinqToDB; beyond the BaseEvent
 * columns it holds only the object path, with no result code.
 */
using LinqToDB.Mapping;

using System;
using System.Diagnostics.CodeAnalysis;
using System.Text.Json.Serialization;

using NorveVia.UI.Platform.Reports.Model.Common;

namespace NorveVia.UI.Platform.Reports.Model.SystemAudit.Kes
{
    [Table("ObjectQuarantineDeleteSuccessReport_raw")]
    public sealed class ObjectQuarantineDeleteSuccessReport : BaseEvent
    {
        [Column("objectPath"), NotNull]
        public String ObjectPath { get; set; }
    }
}
