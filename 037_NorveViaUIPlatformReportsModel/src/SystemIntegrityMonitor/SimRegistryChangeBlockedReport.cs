/*
 * Row type for the blocked registry change view. LinqToDB reads the dotted user.name and user.type
 * columns along with the modification, rule, and registry key and value columns, and SimProvider
 * turns each row into a SimEvent tagged RegistryChangeBlocked.
 */
using System;
using NorveVia.Platform.NativeInterop.Eka.AppCtrl.IntegrityMonitor;
using NorveVia.UI.Platform.Reports.Model.Common;
using LinqToDB.Mapping;

namespace NorveVia.UI.Platform.Reports.Model.SystemIntegrityMonitor
{
    [Table("SimRegistryChangeBlockedReport_raw_View")]
    public sealed class SimRegistryChangeBlockedReport : BaseEvent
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
    }
}
