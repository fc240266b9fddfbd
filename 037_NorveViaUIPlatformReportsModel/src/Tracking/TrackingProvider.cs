using System;
using NorveVia.UI.Platform.Reports.Model.Common;
using NorveVia.Platform.NativeInterop.Bl.Common;
using LinqToDB;
using LinqToDB.Data;
using System.Collections.Generic;
using System.Linq;
using NorveVia.Platform.NativeInterop.Enums.Trackings;

namespace NorveVia.UI.Platform.Reports.Model.Tracking
{
    /// <summary>
    /// Переопределяет некоторые методы DbItemsProvider.
    /// </summary>
    public abstract class TrackingProvider<TEvent> : DbItemsProvider<TEvent>
    {
        /// <summary>
        /// Limits both block and profile rows to a single task, because both views hold rows for
        /// many tasks.
        /// </summary>
        private readonly TaskId _taskId;

        /// <summary>
        /// Преобразовать запись о блокировке в событие.
        /// </summary>
        /// <param name="report">Запись о блокировке.</param>
        /// <returns>Событие.</returns>
        protected abstract TEvent MapToEvent(TrackingBlockReport report);

        /// <summary>
        /// Преобразовать запись профиля в событие.
        /// </summary>
        /// <param name="report">Запись профиля.</param>
        /// <returns>Событие.</returns>
        protected abstract TEvent MapToEvent(TrackingTaskProfileReport report);

        /// <summary>
        /// Конструктор.
        /// </summary>
        /// <param name="taskId">Идентификатор задачи.</param>
        /// <param name="dbLocation">Адрес базы данных с записями.</param>
        protected TrackingProvider(TaskId taskId, string dbLocation)
            : base(dbLocation) => _taskId = taskId;

        /// <summary>
        /// Получить статистику по всем компроментированным ссылкам. 
        /// </summary>
        public IEnumerable<TEvent> GetCompromisedStatistics(DateTime from, DateTime to) =>
            EnumerateEventsByBatches(
                db =>
                {
                    // Takes the same task filter and CommonFilter as GetItems, so statistics and
                    // the item list draw from the same rows.
                    var blockReports = GetBlockReportTable(db);
                    return FilterByTimeStamp(blockReports, from, to);
                });

        /// <summary>
        /// Переопределяет метод получения записей.
        /// </summary>
        protected override IQueryable<TEvent> GetItems(DataConnection db)
        {
            // Select with a method group on an IQueryable compiles to an expression that linq2db
            // cannot translate into SQL, so each mapping runs on the client.
            var blocks = GetBlockReportTable(db).Select(MapToEvent);
            var profiles = GetTaskProfileTable(db).Select(MapToEvent);
            // Block events come before profile events. AsEnumerable leaves SQL, so the combined
            // result is held in memory.
            return blocks.AsEnumerable().Concat(profiles).AsQueryable();
        }

        /// <summary>
        /// Получить информацию о компроментированных ссылках.
        /// </summary>
        /// <param name="db">Точка подключения к БД.</param>
        /// <returns>Перечень отфильтрованных записей.</returns>
        private IQueryable<TrackingBlockReport> GetBlockReportTable(DataConnection db) =>
            CommonFilter(db.GetTable<TrackingBlockReport>())
            .Where(x => (uint)x.TaskId == (uint)_taskId);

        /// <summary>
        /// Получить информацию из профиля.
        /// </summary>
        /// <param name="db">Точка подключения к БД.</param>
        /// <returns>Перечень отфильтрованных записей.</returns>
        private IQueryable<TrackingTaskProfileReport> GetTaskProfileTable(DataConnection db) =>
            CommonFilter(db.GetTable<TrackingTaskProfileReport>())
                .Where(x => (uint)x.TaskId == (uint)_taskId);

        /// <summary>
        /// Отфильтровать записи по временному диапазону.
        /// </summary>
        /// <param name="query">Запрос к БД.</param>
        /// <param name="from">Начальный момент.</param>
        /// <param name="to">Конечный момент.</param>
        /// <returns>Отфильтрованные результаты запроса к БД.</returns>
        private IQueryable<TrackingBlockReport> FilterByTimeStamp(IQueryable<TrackingBlockReport> query, DateTime from, DateTime to)
        {
            // The bounds become UTC FileTime ticks to match the stored TimeStamp units. A DateTime
            // of Kind Local is converted, and one of Kind Unspecified is treated as local.
            long fromTimeStamp = from.ToFileTimeUtc();
            long toTimeStamp = to.ToFileTimeUtc();
            // Both ends are inclusive, so an event exactly at the to value is counted.
            return query.Where(tracking => tracking.TimeStamp >= fromTimeStamp && tracking.TimeStamp <= toTimeStamp);
        }

        private IEnumerable<TEvent> EnumerateEventsByBatches(Func<DataConnection, IQueryable<TrackingBlockReport>> buildQuery, int batch = 50)
        {
            // The connection stays open while the caller enumerates and is disposed when
            // enumeration ends or the caller stops.
            using var db = Factory();

            IQueryable<TrackingBlockReport> baseQuery = buildQuery(db);

            var offset = 0;
            while (true)
            {
                // Skip and Take run over rows ordered by TimeStamp, so each page follows the
                // previous one. Rows added during enumeration can move the pages.
                var events = baseQuery
                    .OrderBy(x => x.TimeStamp)
                    .Skip(offset)
                    .Take(batch)
                    .AsEnumerable()
                    .Select(MapToEvent)
                    .ToList();
                foreach (var ev in events)
                { 
                    yield return ev;
                }

                // A short or empty page ends the loop. When the row count is an exact multiple of
                // batch, one more query runs and returns no rows.
                if (events.Count == 0 || events.Count < batch)
                {
                    yield break;
                }

                // The offset moves by batch. For example, with batch 50 the pages cover rows 0-49,
                // then 50-99, and so on.
                offset += batch;
            }
        }
    }
}
