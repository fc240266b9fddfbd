/*
 * Wraps one LiveScanTask as an onboarding step that can be started, paused, resumed or stopped. It
 * also reports running, completed, stopped, failed and finished flags and a completion percentage.
 * Statistics events are funnelled through UpdateCompletionPercentThrottle, and then
 * OnCompletionPercentageChanged refreshes the statistics, recomputes Result and updates TimeLeft
 * on the UI thread. When the task stops, Result is computed once more from the refreshed
 * statistics. Disposal empties TimeLeft and detaches both event handlers.
 */
using System;

using NorveVia.UI.Framework.Mvvm;

using NorveVia.Kis.UI.Services.Scan;
using NorveVia.UI.Framework.Threading.Executing;
using NorveVia.Kis.UI.Scan.ViewModel.Common;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Guards;
using NorveVia.Platform.UI.Scan.ViewModel;
using NorveVia.Platform.UI.Services.Scan;
using NorveVia.UI.Platform.Services;

namespace NorveVia.Kis.UI.Onboarding.Messages.ScanMessage
{
    public sealed class ScanTaskMonitor : TaskStateMonitoringBase, ITaskState
    {
        private readonly LiveScanTask _scanTask;
        
        public ScanTaskMonitor(LiveScanTask scanTask, Action onTaskCompletion) : base(onTaskCompletion)
        {
            Guard.ArgumentIsNotNull(scanTask);
            _scanTask = scanTask;

            // These subscriptions are removed again in OnTaskDisposing.
            _scanTask.ProfileStateChanged += OnProfileStateChanged;
            _scanTask.StatisticsChanged += OnTaskStatisticChanged;

            // Tracks time since the task last stopped, active only while the task has paused time
            // or a last stop time, on a one-minute interval.
            LastStopCounter = new DateTimeAutoCounter(() => _scanTask.GetValidLastStopDateTime(), () => (_scanTask.HasPausedTime || _scanTask.HasLastStopTime), TimeSpan.FromMinutes(1));

            Tracer.TraceInformation($"ScanTask Type = '{_scanTask.GetType()}', ProfileName = '{_scanTask.ProfileName}', ProfileState = '{_scanTask.ProfileState}'");
        }

        /// <summary>
        /// Remains Empty until Start builds it, and is set back to Empty on disposal.
        /// </summary>
        public TimeLeft TimeLeft { get; set; } = TimeLeft.Empty;
        public ScanResult Result { get; private set; }

        private void OnProfileStateChanged(ProfileStatusChanges changes) => OnProfileStateChanged(changes.OldState, changes.NewState);

        /// <summary>
        /// Native counters are narrowed to int.
        /// </summary>
        public int ProcessedCount => (int)_scanTask.ScannedObjectCount;
        public int UnprocessedCount => (int)_scanTask.NotProcessedCount;
        public int DisinfectedCount => (int)_scanTask.DisinfectedThreatCount;
        public int DeletedCount => (int)_scanTask.DeletedThreatCount;
        public override ActiveTaskType ActiveTask => ActiveTaskType.ScanTask;
        /// <summary>
        /// Reports true when the task can only be stopped, matching Pause, which falls back to
        /// Stop.
        /// </summary>
        public override bool CanPause => _scanTask.CanPause || _scanTask.CanStop;
        public override bool CanResume => _scanTask.CanResume;
        /// <summary>
        /// A scan step can never be skipped here, so the skip command stays disabled for it.
        /// </summary>
        public override bool CanSkip => false;

        public override void Start()
        {
            // TimeLeft is built synchronously on the UI thread before the scan starts, so later
            // UI-thread updates have an object to refresh.
            Executers.InUiSync(() =>
            {
                TimeLeft = new TimeLeft(_scanTask);
                TimeLeft.Update();
            });

            Tracer.TraceInformation("Starting scan task");
            _scanTask.Start(RequestInitiatorType.Onboarding);
        }

        public override void Pause()
        {
            if (_scanTask.CanProfileBePaused)
            {
                Tracer.TraceInformation("Pausing scan task");
                _scanTask.Pause(RequestInitiatorType.Onboarding);
            }
            else
            {
                Tracer.TraceInformation("Stopping scan task");
                _scanTask.Stop(RequestInitiatorType.Onboarding);
            }
        }

        public override void Resume()
        {
            // When the profile cannot be paused, an earlier Pause stopped the task, so resuming
            // means starting it again.
            if (_scanTask.CanProfileBePaused)
            {
                Tracer.TraceInformation("Resuming scan task");
                _scanTask.Resume(RequestInitiatorType.Onboarding);
            }
            else
            {
                Tracer.TraceInformation("Starting scan task");
                _scanTask.Start(RequestInitiatorType.Onboarding);
            }
        }

        protected override bool IsRunning => _scanTask.IsRunning;
        protected override bool IsCompleted => _scanTask.IsCompleted;
        protected override bool IsStopped => _scanTask.IsStopped;
        protected override bool IsFailed => _scanTask.IsFailed;

        protected override bool IsFinished
        {
            get
            {
                // Only the Completed, Stopped and Failed profile states count as finished; every
                // other state returns false.
                switch (_scanTask.ProfileState)
                {
                    case Platform.NativeInterop.Enums.TaskManager.ProfileState.Completed:
                    case Platform.NativeInterop.Enums.TaskManager.ProfileState.Stopped:
                    case Platform.NativeInterop.Enums.TaskManager.ProfileState.Failed:

                        return true;
                }

                return false;
            }
        }

        protected override double TaskCompletionPercentage => _scanTask.CompletionPercent;

        protected override void OnTaskStopping()
        {
            // Statistics are refreshed first so the final Result uses the latest counts.
            _scanTask.RefreshStatistics();
            Result = CalculateResult();
        }

        protected override void OnTaskDisposing()
        {
            TimeLeft = TimeLeft.Empty;
            _scanTask.ProfileStateChanged -= OnProfileStateChanged;
            _scanTask.StatisticsChanged -= OnTaskStatisticChanged;
        }

        /// <summary>
        /// Skipping a scan is carried out as a stop.
        /// </summary>
        protected override void OnTaskSkipping()
        {
            _scanTask.Stop(RequestInitiatorType.Onboarding);
        }

        protected override void OnCompletionPercentageChanged()
        {
            _scanTask.RefreshStatistics();
            Result = CalculateResult();

            // TimeLeft belongs to the UI, so its update is posted to the UI thread.
            InUiAsync(TimeLeft.Update);
        }

        private void OnTaskStatisticChanged(object sender, EventArgs e)
        {
            Tracer.TraceInformation($"ScanTask statistics changed");
            // Bursts of statistics events are collapsed by the throttle instead of refreshing on
            // each one.
            UpdateCompletionPercentThrottle.RequestExecution();
        }

        private ScanResult CalculateResult()
        {
            // Unprocessed objects take priority. For example, 3 unprocessed and 5 deleted gives
            // ThreatsDetected, while 0 unprocessed and 2 disinfected gives ThreatsDisinfected.
            if (UnprocessedCount > 0) return ScanResult.ThreatsDetected;
            if (DeletedCount > 0 || DisinfectedCount > 0) return ScanResult.ThreatsDisinfected;
            return ScanResult.NoThreats;
        }
    }
}
