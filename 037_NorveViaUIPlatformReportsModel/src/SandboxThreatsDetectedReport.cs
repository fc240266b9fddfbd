/*
 * Maps SandboxThreatsDetectedReport_raw rows: object fields from ObjectInfoReport plus the user
 * and the detection verdict.
 */
using NorveVia.Platform.NativeInterop.Enums.Avengine;
using NorveVia.UI.Platform.Reports.Model.Common;
using NorveVia.UI.Platform.Reports.Model.Common.Av;
using LinqToDB.Mapping;

namespace NorveVia.UI.Platform.Reports.Model
{
    [Table("SandboxThreatsDetectedReport_raw")]
    public sealed class SandboxThreatsDetectedReport : ObjectInfoReport
    {
        [Column("user.name"), NotNull]
        public string UserName { get; set; }

        [Column("user.type"), NotNull]
        public UserOrigin UserType { get; set; }

        /// <summary>
        /// The verdictInfo columns supply the name plus three values, each read directly into its
        /// own enum type.
        /// </summary>
        [Column("verdictInfo.name"), NotNull]
        public string VerdictName { get; set; }

        [Column("verdictInfo.danger"), NotNull]
        public DetectDanger VerdictDanger { get; set; }

        [Column("verdictInfo.status"), NotNull]
        public DetectStatus VerdictStatus { get; set; }

        [Column("verdictInfo.type"), NotNull]
        public AvDetectType VerdictType { get; set; }
    }
}
