/*
 * Keeps a cached copy of one native statistic for a task profile and refreshes it by polling the
 * task's session. The constructor starts from an empty statistic, creates a timer that calls
 * RefreshStatistic every 350 ms, and refreshes once straight away. UpdateTimer starts and stops
 * that timer as the task's state changes. Each refresh asks the session for fresh data and, only
 * when the fetch succeeds, passes it to UpdateStatistic, whose result says whether anything
 * changed.
 */
using System;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.Platform.NativeInterop.Eka.AppCore.TaskManager.V2;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Threading.Timers;
using NorveVia.UI.Platform.Services.Tasks.Common;

namespace NorveVia.UI.Platform.Services.Tasks.Statistics
{
    public abstract partial class StatisticWrapperBase<TNativeStatistic> : IStatisticWrapper<TNativeStatistic> where TNativeStatistic : EkaStruct, new()
    {
        private static readonly ComponentTracer Tracer = ComponentTracer.Get("TM2Task");

        private readonly TaskManagerTaskBase _taskManager;

        private readonly string _profileName;

        private readonly ITimer _updateTimer;

        private readonly TimeSpan _updateInterval = TimeSpan.FromMilliseconds(350);

        public event Action<TNativeStatistic> StatisticChanged;

        public TNativeStatistic CurrentValue { get; protected set; }

        public ITaskSession TaskSession => _taskManager.TaskSession;

        protected StatisticWrapperBase(TaskManagerTaskBase taskManager, string profileName)
        {
            Guard.ArgumentIsNotNull(taskManager);

            _taskManager = taskManager;
            _profileName = profileName;

            CurrentValue = new TNativeStatistic();

            _updateTimer = TimerFactory.CreateOnTp(RefreshStatistic, _updateInterval, default(TimerOptions));

            // The first refresh runs during construction, so TaskSession must already be reachable
            // when a wrapper is built.
            RefreshStatistic();
        }

        public void StartUpdateTimer()
        {
            _updateTimer.Start();
        }

        public void StopUpdateTimer()
        {
            _updateTimer.Stop();
        }

        /// <summary>
        /// Fits a state-changed event handler: any running state starts polling, and every other
        /// state stops it.
        /// </summary>
        public void UpdateTimer(object sender, TaskStateChangedEventArgs stateEventArgs)
        {
            if (stateEventArgs.State.IsRunning())
            {
                StartUpdateTimer();
            }
            else
            {
                StopUpdateTimer();
            }
        }

        public void RefreshStatistic()
        {
            // The change flag is discarded for callers, such as the timer, that only need the
            // refresh.
            var _ = false;

            RefreshStatistic(ref _);
        }

        public virtual void RefreshStatistic(ref bool hasChanged)
        {
            var incomeStatistics = new TNativeStatistic();
            // On a failed fetch, hasChanged keeps the caller's value and CurrentValue is left
            // untouched.
            var isSuccess = TaskSession.TryGetStatistics(incomeStatistics, _profileName);

            if (isSuccess)
            {
                hasChanged = UpdateStatistic(incomeStatistics);
            }

            Tracer.TraceDebug($"Statistics for {_profileName} has changed {hasChanged}");
        }
    }
}
