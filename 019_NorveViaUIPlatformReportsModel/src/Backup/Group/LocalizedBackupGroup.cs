/*
 * Builds the header text for a group of backup-task report rows, whose source is either a running
 * task (BackupGroupActive) or another IBackupGroup. The header combines the localized task type,
 * the task name, the start date, a stop or progress phrase, the item count and the size.
 * LocalizeHeader subscribes to changes of an active source. OnChanged replaces that source with a
 * BackupGroupFinished copy once IsFinished holds, then hands over to the base handler.
 */
using NorveVia.UI.Core.Visuals.Controls.ReportGrid.Metadata;
using NorveVia.UI.Core.Visuals.HostApi;
using NorveVia.UI.Platform.Reports.Model.Common;
using System;
using System.Linq;

namespace NorveVia.UI.Platform.Reports.Model.Backup.Group
{
    public sealed class LocalizedBackupGroup : LocalizedGroup<IBackupGroup>
    {
        /// <summary>
        /// A null source gives session 0 instead of throwing.
        /// </summary>
        public int SessionId => SourceEvent?.SessionId ?? 0;

        /// <summary>
        /// Возвращает локализованную дату окончания работы задачи.
        /// </summary>
        public string TimestampDateStop => IsFinished ? LocalizedDate(SourceEvent.TimeStampStop) : String.Empty;

        /// <summary>
        /// Возвращает локализованное время работы задачи.
        /// </summary>
        public string ElapsedTime => IsFinished ? LocalizeTimeSpan(SourceEvent.TimeStampStop, SourceEvent.TimeStamp) : String.Empty;

        /// <summary>
        /// Возвращает локализованный процент выполнения задачи. Если задача не выполняется, то возвращает 100.
        /// </summary>
        public string CompletionPercent => (SourceEvent as BackupGroupActive)?.CompletionPercent.ToString() ?? "100";

        protected override string LocalizeHeader(IBackupGroup source)
        {
            // Only an active source is passed on as such; for any other source the cast gives
            // null.
            TrySubscribeToChanged(source as BackupGroupActive);

            // There are three cases. A finished task with result Successfull reuses the updater's
            // stopped text with stop date and elapsed time. A finished task with any other result
            // uses the interrupted text, which adds the localized task state and the
            // "BackupTask_Result_"-prefixed result. An unfinished task uses the not-stopped text
            // with the completion percent.
            var stopped = IsFinished ?
                source.Result == BackupTaskResultEnum.Successfull ?
                    Localize(
                        "DetailedReportsUpdater", "LocalizedUpdaterGroup_Stopped",
                        new[] {
                            nameof(TimestampDateStop), TimestampDateStop,
                            nameof(ElapsedTime), ElapsedTime
                        }) :
                    Localize(
                        "DetailedReportsBackup", "LocalizedBackupGroup_Interrupted",
                        new[] {
                            nameof(TimestampDateStop), TimestampDateStop,
                            nameof(ElapsedTime), ElapsedTime,
                            nameof(source.TaskState), Localize("DetailedReportsBackup", source.TaskState.ToString()),
                            nameof(source.Result), Localize("DetailedReportsBackup", "BackupTask_Result_" + source.Result)
                        }) :
                Localize(
                    "DetailedReportsUpdater", "LocalizedUpdaterGroup_NotStopped",
                    new[] {nameof(CompletionPercent), CompletionPercent});

            // The type key is "BackupTaskType_" followed by the TaskType value as text.
            var typeText = Localize("DetailedReportsBackup", "BackupTaskType_" + source.TaskType);

            // Placeholders are given as name/value pairs. Size is cast to long before
            // SizeConverter formats it.
            return Localize("DetailedReportsBackup", "LocalizedBackupGroup_Header",
                new[] {
                    nameof(source.TaskType), typeText,
                    "Name", source.TaskName,
                    nameof(TimestampDate), TimestampDate,
                    "StoppedAt", stopped,
                    nameof(source.Count), source.Count.ToString(),
                    nameof(source.Size), SizeConverter((long)source.Size)
                });
        }

        protected override void OnChanged()
        {
            if (IsFinished && SourceEvent is BackupGroupActive active)
            {
                // After every field is copied into a BackupGroupFinished, later reads no longer
                // see an active task. For example, CompletionPercent then returns "100".
                SourceEvent = new BackupGroupFinished
                {
                    Severity = active.Severity,
                    TimeStamp = active.TimeStamp,
                    TimeStampStop = active.TimeStampStop,
                    SessionId = active.SessionId,
                    EventId = active.EventId,
                    Result = active.Result,
                    Count = active.Count,
                    Size = active.Size,
                    TaskName = active.TaskName,
                    TaskState = active.TaskState,
                    TaskType = active.TaskType
                };
            }

            // The base handler runs after the swap, so it sees the finished source.
            base.OnChanged();
        }
    }
}
