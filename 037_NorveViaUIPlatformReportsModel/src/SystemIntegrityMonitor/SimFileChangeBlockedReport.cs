/*
 * Row type for the blocked file change report: user name and origin, modification type, rule name
 * and file name, all marked NotNull. SimProvider maps each row to a SimEvent tagged
 * FileChangeBlocked.
 */
using System;
using NorveVia.Platform.NativeInterop.Eka.AppCtrl.IntegrityMonitor;
using NorveVia.UI.Platform.Reports.Model.Common;
using LinqToDB.Mapping;

namespace NorveVia.UI.Platform.Reports.Model.SystemIntegrityMonitor
{
    [Table("SimFileChangeBlockedReport_raw")]
    public sealed class SimFileChangeBlockedReport : BaseEvent
    {
        [Column("user.name"), NotNull]
        public String UserName { get; set; }

        [Column("user.type"), NotNull]
        public UserOrigin UserType { get; set; }

        [Column("modificationType"), NotNull]
        public ObjectModification ModificationType { get; set; }

        [Column("ruleName"), NotNull]
        public String RuleName { get; set; }

        [Column("fileName"), NotNull]
        public String FileName { get; set; }
    }
}
