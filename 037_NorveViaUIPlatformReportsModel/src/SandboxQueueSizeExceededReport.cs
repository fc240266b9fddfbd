/*
 * Maps rows of the SandboxQueueSizeExceededReport_raw table, adding three size counters and a path
 * to the shared BaseEvent columns.
 */
using NorveVia.UI.Platform.Reports.Model.Common;
using LinqToDB.Mapping;

namespace NorveVia.UI.Platform.Reports.Model
{
    [Table("SandboxQueueSizeExceededReport_raw")]
    public sealed class SandboxQueueSizeExceededReport : BaseEvent
    {
        /// <summary>
        /// The sizes are read as long, and all four columns are marked NotNull for the mapping.
        /// </summary>
        [Column("multitaskStorageSize"), NotNull]
        public long MultitaskStorageSize { get; set; }

        [Column("multitaskStorageSizeLimit"), NotNull]
        public long MultitaskStorageSizeLimit { get; set; }

        [Column("multiTaskQueueSize"), NotNull]
        public long MultitaskQueueSize { get; set; }

        [Column("ssbMultitasksPath"), NotNull]
        public string SsbMultitasksPath { get; set; }
    }
}
