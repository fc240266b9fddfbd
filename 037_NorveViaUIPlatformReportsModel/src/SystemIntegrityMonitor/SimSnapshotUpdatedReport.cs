/*
 * Maps rows of SimSnapshotUpdatedReport_raw_View, adding three unsigned 64-bit counts, created,
 * deleted and changed, to the BaseEvent columns.
 */
using LinqToDB.Mapping;

using System;
using System.Diagnostics.CodeAnalysis;
using System.Text.Json.Serialization;

using NorveVia.UI.Platform.Reports.Model.Common;

namespace NorveVia.UI.Platform.Reports.Model.SystemIntegrityMonitor
{
    [Table("SimSnapshotUpdatedReport_raw_View")]
    public sealed class SimSnapshotUpdatedReport : BaseEvent
    {
        /// <summary>
        /// Unsigned, so each count is zero or more.
        /// </summary>
        [Column("createdCount"), NotNull]
        public UInt64 CreatedCount { get; set; }

        [Column("deletedCount"), NotNull]
        public UInt64 DeletedCount { get; set; }

        [Column("changedCount"), NotNull]
        public UInt64 ChangedCount { get; set; }
    }
}
