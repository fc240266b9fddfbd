/*
 * Row type for the registry-changed view: user name and origin, modification type, rule name, and
 * registry key and value names, all NotNull. Its columns match the blocked-change row one for one,
 * so once SimProvider maps it, only EventType RegistryChanged tells the two apart.
 */
using System;
using NorveVia.Platform.NativeInterop.Eka.AppCtrl.IntegrityMonitor;
using NorveVia.UI.Platform.Reports.Model.Common;
using LinqToDB.Mapping;

namespace NorveVia.UI.Platform.Reports.Model.SystemIntegrityMonitor
{
    [Table("SimRegistryChangedReport_raw_View")]
    public sealed class SimRegistryChangedReport : BaseEvent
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
