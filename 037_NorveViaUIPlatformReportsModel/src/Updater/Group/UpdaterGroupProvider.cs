/*
 * Builds the update list from two sources: finished update records read from the report view and
 * mapped to UpdaterGroupFinished, and groups returned by the injected active-task provider.
 * Finished rows are pulled into memory with ToArray, so the final Concat and AsQueryable run in
 * memory rather than in the database.
 */
using System;
using System.Linq;
using NorveVia.Platform.NativeInterop.Eka.BackgroundUpdater.Bl;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Platform.Reports.Model.Common;
using NorveVia.Platform.NativeInterop.Eka.ProductPlatform;
using LinqToDB.Data;

namespace NorveVia.UI.Platform.Reports.Model.Updater.Group
{
    /// <summary>
    /// Провайдер обновлений.
    /// </summary>
    public sealed class UpdaterGroupProvider : DbItemsProvider<IUpdaterGroup>
    {
        private readonly IActiveTaskProvider _activeTaskProvider;

        /// <summary>
        /// Конструктор.
        /// </summary>
        /// <param name="dbLocation">Адрес хранилища.</param>
        /// <param name="activeTaskProvider">Провайдер выполняющихся задач.</param>
        public UpdaterGroupProvider(string dbLocation, IActiveTaskProvider activeTaskProvider)
            : base(dbLocation)
        {
            Guard.ArgumentIsNotNull(activeTaskProvider);
            _activeTaskProvider = activeTaskProvider;
        }

        /// <inheritdoc />
        protected override IQueryable<IUpdaterGroup> GetItems(DataConnection db)
        {
            // FinishTime and TimeSpan ticks are both 100 ns units, so adding TicksPerSecond sets
            // the stop one second later; for example, 5000 becomes 10005000. IsRollback is true
            // only when the row's task id equals the rollback task id.
            var finishedUpdaters = db
                .GetTable<UpdateTaskFinishedReportEvent>()
                .Select(finished =>
                        new UpdaterGroupFinished
                        {
                            EventId = (int)UpdaterEventType.ObjectDownloadFinishedV18,
                            SessionId = finished.SessionId,
                            TimeStamp = finished.StartTime,
                            TimeStampStop = finished.FinishTime + TimeSpan.TicksPerSecond,

                            Severity = finished.Severity,
                            Size = finished.DownloadedSize,
                            Speed = finished.DownloadSpeed,
                            IsRollback = (uint)finished.TaskId == (int)NorveVia.Platform.NativeInterop.Bl.Common.TaskId.eTASK_ROLLBACK,
                            Description = finished.DisplayName
                        })
                .ToArray()
                .Cast<IUpdaterGroup>();

            var activeUpdaters = _activeTaskProvider.GetUpdaterGroups();

            // Active groups come first in the sequence, ahead of the finished ones.
            return activeUpdaters.Concat(finishedUpdaters).AsQueryable();
        }
    }
}
