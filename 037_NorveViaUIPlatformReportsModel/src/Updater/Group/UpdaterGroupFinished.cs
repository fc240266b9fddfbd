using NorveVia.UI.Platform.Reports.Model.Common;
using LinqToDB.Mapping;
using LinqToDB;
using NorveVia.Platform.NativeInterop.Eka.ProductPlatform;
using NorveVia.Platform.NativeInterop.Bl.Common;

#nullable disable

namespace NorveVia.UI.Platform.Reports.Model.Updater.Group
{
    /// <summary>
    /// Таблица имеет колонки, специфические для задачи обновления при завершении <see cref="UpdateTaskFinishedReportEvent"/>.
    /// </summary>
    [Table("UpdateTaskFinishedReport_raw_View")]
    public sealed class UpdateTaskFinishedReportEvent : BaseEvent
    {
        /// <summary>
        /// Идентификатор сессии продукта <see cref="UserSessionIdType"/>.
        /// </summary>
        [Column("sessionId"), NotNull]
        public int SessionId
        {
            get;
            set;
        }

        /// <summary>
        /// Размер обновлений, загруженных в квант в байтах.
        /// </summary>
        [Column("statistics.downloadSize"), NotNull]
        public int DownloadedSize
        {
            // Declared int while UpdaterGroupFinished.Size is long; the provider widens the value
            // when it projects.
            get;
            set;
        }

        /// <summary>
        /// Скорость загрузки обновлений в байтах в секунду.
        /// </summary>
        [Column("statistics.downloadSpeed"), NotNull]
        public int DownloadSpeed
        {
            get;
            set;
        }

        /// <summary>
        /// Время начала задачи в UTC (FileTime).
        /// </summary>
        [Column("statistics.startTime"), NotNull]
        public long StartTime
        {
            // FileTime counts 100-nanosecond ticks since 1601 UTC, the same units as
            // TimeSpan.TicksPerSecond used by the provider.
            get;
            set;
        }

        /// <summary>
        /// Время окончания задачи в UTC (FileTime).
        /// </summary>
        [Column("statistics.finishTime"), NotNull]
        public long FinishTime
        {
            get;
            set;
        }

        /// <summary>
        /// Отображаемое описание обновления.
        /// </summary>
        [Column("displayName")]
        public string DisplayName
        {
            // The only column here without NotNull, so Description on the finished group may be
            // null.
            get;
            set;
        }
    }

    /// <summary>
    /// Завершённое обновление.
    /// </summary>
    public sealed class UpdaterGroupFinished : BaseEvent, IUpdaterGroup
    {
        /// <summary>
        /// Идентификатор сессии продукта.
        /// </summary>
        public int SessionId
        {
            get;
            set;
        }

        /// <summary>
        /// Время остановки задачи в UTC (FileTime).
        /// </summary>
        public long TimeStampStop
        {
            // For finished updates the provider stores the finish time plus one second, so it is
            // one second later than the stored finish time.
            get;
            set;
        }

        /// <summary>
        /// Размер обновлений в байтах.
        /// </summary>
        public long Size
        {
            get;
            set;
        }

        /// <summary>
        /// Скорость загрузки данных обновлений в байтах в секунду.
        /// </summary>
        public int Speed
        {
            get;
            set;
        }

        /// <summary>
        /// Описание обновления.
        /// </summary>
        public string Description
        {
            get;
            set;
        }

        /// <summary>
        /// Признак отката обновлений.
        /// </summary>
        public bool IsRollback
        {
            get;
            set;
        }
    }
}
