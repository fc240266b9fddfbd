/*
 * Row type for the file-changed view. Besides the user, modification, rule and file columns, it
 * reads the process name and the MD5 and SHA-256 hash strings, which SimProvider copies into a
 * SimEvent tagged FileChanged.
 */
using System;
using NorveVia.Platform.NativeInterop.Eka.AppCtrl.IntegrityMonitor;
using NorveVia.UI.Platform.Reports.Model.Common;
using LinqToDB.Mapping;

namespace NorveVia.UI.Platform.Reports.Model.SystemIntegrityMonitor
{
    [Table("SimFileChangedReport_raw_View")]
    public sealed class SimFileChangedReport : BaseEvent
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

        /// <summary>
        /// This column and the two hash columns below lack NotNull, so any of them may read as
        /// null.
        /// </summary>
        [Column("processName")]
        public String ProcessName { get; set; }

        [Column("md5")]
        public String Md5 { get; set; }

        [Column("sha256")]
        public String Sha256 { get; set; }
    }
}
