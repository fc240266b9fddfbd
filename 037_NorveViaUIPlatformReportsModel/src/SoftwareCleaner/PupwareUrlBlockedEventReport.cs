/*
 * Maps rows of the PupwareUrlBlockedEventReport_raw_View view to an event that adds a required
 * blocked-domain column to the inherited application event fields.
 */
using LinqToDB.Mapping;
using NorveVia.UI.Platform.Reports.Model.Common;

namespace NorveVia.UI.Platform.Reports.Model.SoftwareCleaner
{
    [Table("PupwareUrlBlockedEventReport_raw_View")]
    public sealed class PupwareUrlBlockedEventReport : ApplicationBaseEvent
    {
        /// <summary>
        /// Blocked domain
        /// </summary>
        [Column("domain"), NotNull]
        public string Domain { get; set; }
    }
}
