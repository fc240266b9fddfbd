/*
 * Builds the header row for an updater session group. While the source is an UpdaterGroupActive,
 * the header shows its completion percent and the row subscribes to its changes. Once IsFinished
 * reports true, OnChanged replaces the source with an UpdaterGroupFinished copy, so the header
 * then shows the stop time and elapsed time. Stop time and elapsed time stay empty until then.
 */
using NorveVia.UI.Platform.Reports.Model.Common;

namespace NorveVia.UI.Platform.Reports.Model.Updater.Group
{
    public sealed class LocalizedUpdaterGroup : LocalizedGroup<IUpdaterGroup>
    {
        public int SessionId => SourceEvent.SessionId;

        public string TimestampDateStop => IsFinished ? LocalizedDate(SourceEvent.TimeStampStop) : "";

        public string ElapsedTime => IsFinished ? LocalizeTimeSpan(SourceEvent.TimeStampStop, SourceEvent.TimeStamp) : "";

        /// <summary>
        /// Any source that is not an active group, such as a finished copy, reports "100".
        /// </summary>
        public string CompletionPercent => (SourceEvent as UpdaterGroupActive)?.CompletionPercent.ToString() ?? "100";

        protected override string LocalizeHeader(IUpdaterGroup source)
        {
            // The cast passes null for groups that are not active, so only live groups receive a
            // real subscription target.
            TrySubscribeToChanged(source as UpdaterGroupActive);

            var status = IsFinished
                ? Localize("DetailedReportsUpdater", "LocalizedUpdaterGroup_Stopped", nameof(TimestampDateStop), TimestampDateStop, nameof(ElapsedTime), ElapsedTime)
                : Localize("DetailedReportsUpdater", "LocalizedUpdaterGroup_NotStopped", nameof(CompletionPercent), CompletionPercent);

            var groupName = source.IsRollback ? Localize("DetailedReportsUpdater", "RollbackNameDefault") : Localize("DetailedReportsUpdater", "UpdaterNameDefault");
            // A non-empty Description replaces the default rollback or updater name.
            var updaterName = string.IsNullOrEmpty(source.Description) ? groupName : source.Description;

            return Localize(
                "DetailedReportsUpdater", "LocalizedUpdaterGroup_FullHeader",
                "UpdaterName", updaterName,
                nameof(TimestampDate), TimestampDate,
                "StoppedAt", status,
                "Size", SizeConverter(SourceEvent.Size),
                "Speed", SpeedConverter((long)SourceEvent.Speed));
        }

        protected override void OnChanged()
        {
            if (IsFinished)
            {
                if (SourceEvent is UpdaterGroupActive active)
                {
                    // CompletionPercent is not copied; once the source is a finished copy, the
                    // column falls back to "100".
                    SourceEvent = new UpdaterGroupFinished
                    {
                        Severity = active.Severity,
                        TimeStamp = active.TimeStamp,
                        TimeStampStop = active.TimeStampStop,
                        SessionId = active.SessionId,
                        Size = active.Size,
                        EventId = active.EventId,
                        Speed = active.Speed,
                        Description = active.Description,
                        IsRollback = active.IsRollback
                    };
                }
            }
            // The base handler runs after the swap, so it sees the finished copy rather than the
            // active group.
            base.OnChanged();
        }
    }
}
