/*
 * Maps SandboxResultByCacheReport_raw rows: object fields plus the user and the scan result.
 */
using NorveVia.UI.Platform.Reports.Model.Common.Av;
using LinqToDB.Mapping;

namespace NorveVia.UI.Platform.Reports.Model
{
    [Table("SandboxResultByCacheReport_raw")]
    public sealed class SandboxResultByCacheReport : ObjectInfoReport
    {
        [Column("user.name"), NotNull]
        public string UserName { get; set; }

        [Column("user.type"), NotNull]
        public UserOrigin UserType { get; set; }

        /// <summary>
        /// The sandbox provider passes this value on as Description.
        /// </summary>
        [Column("scanResult"), NotNull]
        public string ScanResult { get; set; }
    }
}
