/*
 * Row type for finished scan tasks, adding session, statistics, scan type, display name and
 * verdict columns to BaseEvent. The statistics.progress column is read into CompletionPercent.
 */
using NorveVia.UI.Platform.Reports.Model.Common;
using LinqToDB.Mapping;

namespace NorveVia.UI.Platform.Reports.Model.Scan.Group
{
    [Table("ScanTaskFinishedReport_raw_View")]
    public sealed class ScanTaskFinishedReportEvent : BaseEvent
    {
        /// <summary>
        /// Stored as an int column, not a bool.
        /// </summary>
        [Column("isFakeStatistics"), NotNull]
        public int IsFakeStatistics { get; set; }

        [Column("sessionId"), NotNull]
        public int SessionId { get; set; }

        /// <summary>
        /// Всего файлов просканировано
        /// </summary>
        [Column("statistics.totalObjectsScanned"), NotNull]
        public long StatisticsTotalObjectsScanned { get; set; }

        /// <summary>
        /// Всего обнаружено угроз
        /// </summary>
        [Column("statistics.totalThreatsFound"), NotNull]
        public long StatisticsTotalThreatsFound { get; set; }

        /// <summary>
        /// Progress of scan
        /// </summary>
        [Column("statistics.progress"), NotNull]
        public int CompletionPercent { get; set; }

        /// <summary>
        /// Время начала проверки
        /// </summary>
        [Column("statistics.startTime"), NotNull]
        public long StartTime { get; set; }

        /// <summary>
        /// Время окончания проверки
        /// </summary>
        [Column("statistics.finishTime"), NotNull]
        public long FinishTime { get; set; }

        /// <summary>
        /// The column is named ScanType with a capital S, while the profile report maps scanType.
        /// </summary>
        [Column("ScanType"), NotNull]
        public ScanType ScanType { get; set; }

        /// <summary>
        /// The only column here without NotNull, so DisplayName may come back null.
        /// </summary>
        [Column("displayName")]
        public string? DisplayName { get; set; }

        [Column("verdict"), NotNull]
        public Verdict Verdict { get; set; }
    }
}
