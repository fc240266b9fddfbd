/*
 * Serves activity view models built from the native activity report. It asks IActivityReport for
 * daily reports through a callback, turns the answer into a task and maps each day to a view model
 * through the factory. Recent visible items are drawn from the last seven days of that result.
 * Change notifications from the events subscription are forwarded: the handler is attached when
 * the first listener arrives and detached when the last one leaves, with both steps under one
 * lock.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using NorveVia.Kis.UI.Activity.ViewModel;
using NorveVia.Platform.NativeInterop.Eka.Bl.Reporting;
using NorveVia.UI.Framework.Eka.NativeServices;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;

namespace NorveVia.Kis.UI.Activity.Service
{
    public sealed class ActivityReportService
    {
        private static readonly ComponentTracer _tracer = ComponentTracer.Get("ActivityReportService");

        private readonly IActivityReport _activityReport;
        private readonly ActivityReportEventsSubscription _activityReportEventsSubscription;
        private readonly ActivityItemViewModelFactory _activityItemViewModelFactory;

        private readonly object _lock = new object();
        /// <summary>
        /// Backing delegate for ActivityReportChangedEvent; it is read outside the lock in
        /// OnActivityReportsChangedEvent, so it is copied there before invoking.
        /// </summary>
        private event Action EventsChanged;

        public ActivityReportService(
            IActivityReport activityReport,
            ActivityReportEventsSubscription activityReportEventsSubscription,
            ActivityItemViewModelFactory activityItemViewModelFactory)
        {
            _activityReport = Guard.EnsureArgumentIsNotNull(activityReport);
            _activityReportEventsSubscription = Guard.EnsureArgumentIsNotNull(activityReportEventsSubscription);
            _activityItemViewModelFactory = Guard.EnsureArgumentIsNotNull(activityItemViewModelFactory);
        }

        public event Action ActivityReportChangedEvent
        {
            add
            {
                lock (_lock)
                {
                    // Only the first subscriber hooks the subscription, so the handler is attached
                    // once however many listeners are added.
                    if (EventsChanged == null)
                    {
                        EventsChanged = value;
                        _activityReportEventsSubscription.OnChangedEvent += OnActivityReportsChangedEvent;
                        _tracer.TraceInformation("Start monitoring changes");
                    }
                    else
                    {
                        EventsChanged += value;
                        _tracer.TraceInformation("Changes monitoring already active");
                    }
                }
            }

            remove
            {
                lock (_lock)
                {
                    EventsChanged -= value;
                    // Once the last delegate is removed the combined delegate becomes null and the
                    // subscription handler is detached; removing a handler that was never added
                    // leaves things unchanged.
                    if (EventsChanged == null)
                    {
                        _activityReportEventsSubscription.OnChangedEvent -= OnActivityReportsChangedEvent;
                        _tracer.TraceInformation("Stop monitoring changes");
                    }
                }
            }
        }

        public Task<List<ActivityItemViewModel>> GetLastVisibleActivity(int count)
        {
            return GetLastActivity(count, activity => activity.IsVisible);
        }

        public Task<List<DailyActivityViewModel>> GetDailyActivity(int count)
        {
            // The count is checked to be non-negative before the cast to uint below, where a
            // negative value would wrap to a very large number.
            Guard.Assert(count >= 0, $"It is not possible to get collection of {nameof(DailyActivityViewModel)} for negative number of days", "count >= 0");

            var getDailyActivitiesTask = new TaskCompletionSource<IList<DailyActivityReport>>();
            // The result arrives through the callback, which completes or cancels the
            // TaskCompletionSource whose Task is returned below.
            Guard.Assert(_activityReport.GetDailyActivityAsync(
                (uint)count,
                new DailyActivityCallback(getDailyActivitiesTask)));

            // Days with no events are dropped and the rest are ordered newest first before
            // mapping. With OnlyOnRanToCompletion, a cancelled or faulted source leaves the
            // returned task cancelled.
            return getDailyActivitiesTask
                    .Task
                    .ContinueWith(
                        task => task.Result.Where(e => e.Events.Any())
                                    .OrderByDescending(e => e.Timestamp)
                                    .Select(e => _activityItemViewModelFactory.CreateDailyActivityViewModel(e))
                                    .ToList(), 
                        TaskContinuationOptions.OnlyOnRanToCompletion);
        }

        /// <summary>
        /// Bridges the native callback to the TaskCompletionSource; because both paths use Try*
        /// calls, whichever of OnCollected or Dispose runs first decides the outcome.
        /// </summary>
        private sealed class DailyActivityCallback : IDailyActivityCallback
        {
            private readonly TaskCompletionSource<IList<DailyActivityReport>> _getDailyActivityReportTask;

            public DailyActivityCallback(TaskCompletionSource<IList<DailyActivityReport>> getDailyActivityReportTask)
            {
                _getDailyActivityReportTask = Guard.EnsureArgumentIsNotNull(getDailyActivityReportTask);
            }

            public void Dispose()
            {
                // If OnCollected already set the result, this returns false and the task keeps its
                // result; otherwise the waiting task is cancelled.
                bool getDailyActivityReportTaskResult = _getDailyActivityReportTask.TrySetCanceled();
                _tracer.TraceDebug($"{nameof(DailyActivityCallback)}: {nameof(Dispose)}. GetDailyActivityReportTask TrySetCanceled result: {getDailyActivityReportTaskResult}");
            }

            public bool OnCollected(IList<DailyActivityReport> dailyActivities)
            {
                _tracer.TraceDebug($"{nameof(DailyActivityCallback)}: {nameof(OnCollected)}.");
                return _getDailyActivityReportTask.TrySetResult(dailyActivities);
            }

            public T QueryInterface<T>()
            {
                throw new NotSupportedException();
            }
        }

        /// <summary>
        /// Takes up to count matching items in day order (days newest first) and only then sorts by
        /// timestamp, so the sort just reorders the chosen items. For example, count 5 with 3 items
        /// today and 4 yesterday keeps today's 3 and yesterday's first 2.
        /// </summary>
        private Task<List<ActivityItemViewModel>> GetLastActivity(int count, Func<ActivityItemViewModel, bool> filter)
        {
            return GetDailyActivity(7)
                    .ContinueWith(task => task.Result.SelectMany(d => d.Activities.Where(filter))
                                                     .Take(count)
                                                     .OrderByDescending(e => e.Timestamp)
                                                     .ToList(),
                                  TaskContinuationOptions.OnlyOnRanToCompletion);
        }

        private void OnActivityReportsChangedEvent()
        {
            // Copies the delegate so a concurrent remove cannot null it between the check and the
            // call.
            var events = EventsChanged;
            if (events != null)
            {
                _tracer.TraceMethodCall(nameof(OnActivityReportsChangedEvent));
                events();
            }
        }
    }
}
