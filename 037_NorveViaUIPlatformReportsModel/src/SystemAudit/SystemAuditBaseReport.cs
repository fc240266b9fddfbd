/*
 * Holds the user name, user type and object id columns shared by the system-audit reports that
 * derive from it, on top of ApplicationBaseEvent; each of those reports declares its own Table
 * attribute.
 */
using LinqToDB.Mapping;

using System;
using System.Diagnostics.CodeAnalysis;
using System.Text.Json.Serialization;

using NorveVia.UI.Platform.Reports.Model.Common;

namespace NorveVia.UI.Platform.Reports.Model.SystemAudit
{
    [Table("SystemAuditBaseReport_raw")]
    public class SystemAuditBaseReport : ApplicationBaseEvent
    {
        [Column("user.name"), NotNull]
        public String UserName { get; set; }

        [Column("user.type"), NotNull]
        public UserOrigin UserType { get; set; }

        [Column("objectId"), NotNull]
        public Int64 ObjectId { get; set; }
    }
}
