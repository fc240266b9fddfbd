/*
 * Scan profile row that adds the scanType column to the AV profile fields.
 */
using NorveVia.UI.Platform.Reports.Model.Common.Av;
using LinqToDB.Mapping;

namespace NorveVia.UI.Platform.Reports.Model.Scan.Group
{
    [Table("ScanTaskProfileReport_raw_View")]
    public class ScanTaskProfileReport : BaseAvProfileReportEvent
    {
        [Column("scanType"), NotNull]
        public ScanType ScanType { get; set; }

        /// <summary>
        /// Not mapped to a column; it defaults to Ordinal, and the settings subclass sets it to
        /// WithSettings.
        /// </summary>
        [NotColumn]
        public ScanEventType Type = ScanEventType.Ordinal;
    }
}
