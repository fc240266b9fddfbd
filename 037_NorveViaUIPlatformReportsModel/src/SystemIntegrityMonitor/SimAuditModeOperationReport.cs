/*
 * Row type for the audit-mode operation view. LinqToDB fills the user, modification, rule,
 * registry key and value, file and process columns on top of the inherited BaseEvent fields, and
 * SimProvider turns each row into a SimEvent tagged AuditModeOperation.
 */
using System;
using NorveVia.Platform.NativeInterop.Eka.AppCtrl.IntegrityMonitor;
using NorveVia.UI.Platform.Reports.Model.Common;
using LinqToDB.Mapping;

namespace NorveVia.UI.Platform.Reports.Model.SystemIntegrityMonitor
{
    [Table("SimAuditModeOperationReport_raw_View")]
    public sealed class SimAuditModeOperationReport : BaseEvent
    {
        [Column("user.name"), NotNull]
        public String UserName { get; set; }

        [Column("user.type"), NotNull]
        public UserOrigin UserType { get; set; }

        [Column("modificationType"), NotNull]
        public ObjectModification ModificationType { get; set; }

        [Column("ruleName"), NotNull]
        public String RuleName { get; set; }

        [Column("registryKeyName"), NotNull]
        public String RegistryKeyName { get; set; }

        [Column("registryValueName"), NotNull]
        public String RegistryValueName { get; set; }

        [Column("fileName"), NotNull]
        public String FileName { get; set; }

        /// <summary>
        /// This is the only column in this type without NotNull, so LinqToDB lets it read as null.
        /// </summary>
        [Column("processName")]
        public String ProcessName { get; set; }
    }
}
