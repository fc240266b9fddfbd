/*
 * Maps rows of SimTrustedUserOperationReport_raw_View to a BaseEvent with the user, the
 * modification type, the rule name, and the registry, file and process names involved.
 */
using LinqToDB.Mapping;

using System;
using System.Diagnostics.CodeAnalysis;
using System.Text.Json.Serialization;

using NorveVia.UI.Platform.Reports.Model.Common;
using NorveVia.Platform.NativeInterop.Eka.AppCtrl.IntegrityMonitor;

namespace NorveVia.UI.Platform.Reports.Model.SystemIntegrityMonitor
{
    [Table("SimTrustedUserOperationReport_raw_View")]
    public sealed class SimTrustedUserOperationReport : BaseEvent
    {
        /// <summary>
        /// Uses the same user.name and user.type columns as SystemAuditBaseReport, but this class
        /// derives from BaseEvent and declares them itself.
        /// </summary>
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
        /// The only column here without NotNull, so the mapping does not declare it non-nullable.
        /// </summary>
        [Column("processName")]
        public String ProcessName { get; set; }
    }
}
