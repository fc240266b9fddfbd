/*
 * Row type for the snapshot-created view: the inherited event fields plus a NotNull unsigned
 * 64-bit created-items count.
 */
using System;
using NorveVia.UI.Platform.Reports.Model.Common;
using LinqToDB.Mapping;

namespace NorveVia.UI.Platform.Reports.Model.SystemIntegrityMonitor
{
    [Table("SimSnapshotCreatedReport_raw_View")]
    public sealed class SimSnapshotCreatedReport : BaseEvent
    {
        [Column("createdCount"), NotNull]
        public UInt64 CreatedCount { get; set; }
    }
}
