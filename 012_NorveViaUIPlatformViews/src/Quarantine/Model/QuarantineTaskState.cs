/*
 * Tracks whether a quarantine task is running and raises start, progress and completion events
 * through Executers.InUiAsync. SetRunning stores the context, which makes IsRunning true.
 * SetProgress replaces the current progress. SetCompleted bundles the stored context with the
 * final statistics, clears the context and publishes the bundle. Calls are expected in that order,
 * since SetCompleted reads the context that SetRunning stored.
 */
using System;
using NorveVia.UI.Core.Events;
using NorveVia.UI.Framework.Eka.Optional;
using NorveVia.UI.Framework.Threading.Executing;

namespace NorveVia.UI.Platform.Views.Quarantine.Model
{
    public sealed class QuarantineTaskState
    {
        /// <summary>
        /// Each event starts with an empty handler, so raising it needs no null check even when
        /// nothing has subscribed.
        /// </summary>
        public event DataEventHandler<QuarantineTaskProgress> ProgressChangedEvent = (a, c) => { };
        public event DataEventHandler<QuarantineTaskContextAndStatistics> CompletedEvent = (a, c) => { };
        public event EventHandler StartedEvent = (a, c) => { };

        public QuarantineTaskState()
        {
            QuarantineTaskContextOption = Option.None<QuarantineTaskContext>();
            QuarantineTaskProgress = new QuarantineTaskProgress();
            QuarantineTaskStatistics = new QuarantineTaskStatistics();
        }
        public bool IsRunning
        {
            get { return QuarantineTaskContextOption.HasValue; }
        }

        public Option<QuarantineTaskContext> QuarantineTaskContextOption { get; private set; }
        public QuarantineTaskProgress QuarantineTaskProgress { get; private set; }
        public QuarantineTaskStatistics QuarantineTaskStatistics { get; private set; }

        public void SetRunning(QuarantineTaskContext quarantineTaskContext)
        {
            QuarantineTracer.TraceInformation("Quarantine task set running");

            QuarantineTaskContextOption = Option.Some(quarantineTaskContext);

            // The handler call is handed to InUiAsync as a lambda instead of being invoked
            // directly here.
            Executers.InUiAsync(() => StartedEvent(this, EventArgs.Empty));
        }

        public void SetProgress(QuarantineTaskProgress quarantineTaskProgress)
        {
            QuarantineTaskProgress = quarantineTaskProgress;

            Executers.InUiAsync(() => ProgressChangedEvent(this, new DataEventArgs<QuarantineTaskProgress>(quarantineTaskProgress)));
        }

        public void SetCompleted(QuarantineTaskStatistics quarantineTaskStatistics)
        {
            QuarantineTracer.TraceInformation("Quarantine task completed");

            // The bundle is built before the Option is reset, because the context is gone after
            // the reset; this needs SetRunning to have run first.
            var quarantineTaskContextAndStatistics = new QuarantineTaskContextAndStatistics(QuarantineTaskContextOption.Value, quarantineTaskStatistics);

            QuarantineTaskContextOption = Option.None<QuarantineTaskContext>();
            QuarantineTaskStatistics = quarantineTaskStatistics;

            Executers.InUiAsync(() => CompletedEvent(this, new DataEventArgs<QuarantineTaskContextAndStatistics>(quarantineTaskContextAndStatistics)));
        }
    }
}
