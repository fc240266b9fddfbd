/*
 * Runs a fixed set of scan tasks one after another as a single check, counts how many have
 * finished, and keeps the results for a set time after the run ends before marking them expired.
 * StartCheck resets every task, queues them all in list order and starts the first one. Each time
 * the current task reports a finished state, OnTaskStateChanged recounts the finished tasks and
 * TryStartTask starts the next available one, until an empty queue ends the run through
 * StopResultsReport. CancelCheck ends a run early by the same route. Shared state is changed under
 * _lock, and the results timer later calls OnResultsLifeExpired to mark the results expired and
 * reset the count.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using NorveVia.Platform.UI.Shell.TotalScan;
using NorveVia.UI.Core.Threading;
using NorveVia.UI.Core.Times;
using NorveVia.UI.Framework.Extensions.Collections;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Services;
using NorveVia.UI.Framework.Threading.Timers;
using System.Threading.Tasks;

namespace NorveVia.Kis.UI.Services.TotalScan
{
    public sealed partial class TotalScanService : ITotalScanService
    {
        /// <summary>
        /// Each event starts with an empty handler, so it can be raised without a null check even
        /// when nobody has subscribed.
        /// </summary>
        public event Action<bool> IsProgressChanged = a => { };
        public event EventHandler CompletedTaskCountChanged = EmptyDelegate.For<EventHandler>();
        public event EventHandler ResultsExpired = EmptyDelegate.For<EventHandler>();
        public event Action<TotalScanTaskType, ScanTaskState> TaskStatusChanged = (a, b) => { };

        /// <summary>
        /// The tasks are built and subscribed here, once for the service's life. The results timer
        /// is created here, started in StopResultsReport and stopped by StartCheck.
        /// </summary>
        public TotalScanService(ITimesProvider timesProvider, TotalScanTaskFactory taskFactory, ITotalScanTasksTypeCollectionProvider tasksTypesCollectionProvider)
        {
            Guard.ArgumentIsNotNull(timesProvider, nameof(timesProvider));
            Guard.ArgumentIsNotNull(taskFactory, nameof(taskFactory));
            Guard.ArgumentIsNotNull(tasksTypesCollectionProvider, nameof(tasksTypesCollectionProvider));
            _tracer = ComponentTracer.Get("TotalScan", this);
            _timeToKeepResults = timesProvider.GetTimeSpan(TimeId.CheckFeatureTileResultsExpired);
            _scanTasks = CreateTasks(taskFactory, tasksTypesCollectionProvider);
            _resultsLifeTimer = TimerFactory.CreateOnTp(OnResultsLifeExpired, _timeToKeepResults);
        }

        /// <summary>
        /// Set only by StartCheck, to the number of tasks available at that moment; availability
        /// changes during a run do not update it, because OnTaskAvailabilityChanged only logs.
        /// </summary>
        public int TaskCount { get; private set; }

        public int WarningTaskCount
        {
            get
            {
                lock (_lock)
                {
                    return _scanTasks.Where(task => task.State == ScanTaskState.Warning).Count();
                }
            }
        }

        public int FailedTaskCount
        {
            get
            {
                lock (_lock)
                {
                    return _scanTasks.Where(task => task.State == ScanTaskState.Failed).Count();
                }
            }
        }

        /// <summary>
        /// Counts only available tasks still in state None: with 11 tasks, 2 unavailable and 3
        /// already past None, this gives 6.
        /// </summary>
        public int NotStartedTaskCount
        {
            get
            {
                lock (_lock)
                {
                    return _scanTasks.Where(task => task.IsAvailable && task.State == ScanTaskState.None).Count();
                }
            }
        }

        public int CompletedTaskCount
        {
            get { return _completedTaskCount; }
            // The event is raised only on a real change, so StartCheck and OnResultsLifeExpired
            // both setting 0 in turn notify once.
            private set
            {
                if (_completedTaskCount == value)
                    return;
                _completedTaskCount = value;
                _tracer.TraceInformation($"{nameof(CompletedTaskCount)} changed to {_completedTaskCount}");
                CompletedTaskCountChanged(this, EventArgs.Empty);
            }
        }

        public bool IsProgress
        {
            get { return _isProgress; }
            private set
            {
                if (_isProgress == value)
                    return;
                _isProgress = value;
                _tracer.TraceInformation($"{nameof(IsProgress)} changed to {_isProgress}");
                IsProgressChanged(_isProgress);
            }
        }

        public bool IsCanceled
        {
            get { return _isCanceled; }
            // Logged on change but raises no event; it stays true after a cancel until the next
            // StartCheck, and meanwhile it blocks the pool-thread start and the completed-count
            // updates.
            private set
            {
                if (_isCanceled == value)
                    return;
                _isCanceled = value;
                _tracer.TraceInformation($"{nameof(IsCanceled)} changed to {_isCanceled}");
            }
        }

        public bool IsResultsExpired
        {
            get { return _isResultsExpired; }
            // ResultsExpired fires only on the change to true; the reset to false in StartCheck is
            // silent.
            private set
            {
                if (_isResultsExpired == value)
                    return;
                _isResultsExpired = value;
                _tracer.TraceInformation($"{nameof(IsResultsExpired)} changed to {_isResultsExpired}");
                if (_isResultsExpired)
                {
                    ResultsExpired(this, EventArgs.Empty);
                }
            }
        }

        public bool HasStartCheckBeenCalled
        {
            get { return _hasStartCheckBeenCalled; }
            // StartCheck sets this before its already-running check, so it becomes true even when
            // that call throws.
            private set
            {
                if (_hasStartCheckBeenCalled == value)
                    return;
                _hasStartCheckBeenCalled = value;
                _tracer.TraceInformation($"{nameof(HasStartCheckBeenCalled)} changed to {_hasStartCheckBeenCalled}");
            }
        }
        public bool HasShownModalWindow { get; set; }

        /// <summary>
        /// Does nothing when no run is in progress; otherwise it ends the run at once through
        /// StopResultsReport, without waiting for the stopped task to report back.
        /// </summary>
        public void CancelCheck()
        {
            _tracer.TraceMethodCall();
            lock (_lock)
            {
                if (IsProgress == false)
                {
                    _tracer.TraceInformation("Already stopped.");
                    return;
                }

                IsCanceled = true;

                // The queue is cleared before the stop, so the finish event raised by the stopped
                // task finds nothing left to start.
                _taskQueue.Clear();

                _currentTask?.Stop();

                StopResultsReport();
            }
        }

        /// <summary>
        /// Throws InvalidOperationException while a run is in progress. The earlier run's results
        /// timer is stopped, and the flags and count are reset, before any task is queued and
        /// started.
        /// </summary>
        public void StartCheck()
        {
            _tracer.TraceMethodCall();

            lock (_lock)
            {
                HasStartCheckBeenCalled = true;
                if (IsProgress)
                {
                    _tracer.TraceError("Total scanning has been already started.");
                    throw new InvalidOperationException("Already started");
                }

                IsCanceled = false;

                _scanTasks.ForEach(task => task.ResetState());
                _resultsLifeTimer.Stop();
                TaskCount = _scanTasks.Where(task => task.IsAvailable).Count();
                IsProgress = true;
                _checkTriggeredByService = true;

                IsResultsExpired = false;
                CompletedTaskCount = 0;
                HasShownModalWindow = false;

                CreateQueueAndStartFirstTask();
            }
        }

        /// <summary>
        /// Returns null when no task has the type, and SingleOrDefault throws if the list holds
        /// more than one task of that type.
        /// </summary>
        public ITotalScanTask GetTotalScanTask(TotalScanTaskType type)
        {
            return _scanTasks.SingleOrDefault(task => task.TaskType == type);
        }

        /// <summary>
        /// One task per type, in the provider's order; that order becomes the run order, because
        /// CreateQueueAndStartFirstTask enqueues this list as it stands.
        /// </summary>
        private List<ITotalScanTask> CreateTasks(TotalScanTaskFactory taskFactory, ITotalScanTasksTypeCollectionProvider tasksTypesCollectionProvider)
        {
            return tasksTypesCollectionProvider.GetTotalScanTasks()
                .Select(taskType =>
                    {
                        var task = taskFactory.CreateTask(taskType);
                        task.TaskStateChanged += OnTaskStateChanged;
                        task.TaskAvailabilityChanged += OnTaskAvailabilityChanged;
                        return task;
                    })
                .ToList();
        }

        /// <summary>
        /// Acts only while a check started by the service is active and the task's state counts as
        /// finished; every other change is ignored.
        /// </summary>
        private void OnTaskStateChanged(TotalScanTaskType taskType, ScanTaskState newState)
        {
            lock (_lock)
            {
                var task = GetTotalScanTask(taskType);

                if (_checkTriggeredByService && CheckTaskIsFinished(task.State))
                {
                    // The count is recomputed over all tasks rather than incremented, so a
                    // repeated finish event cannot count a task twice; after a cancel it stays as
                    // it was.
                    if (!IsCanceled)
                        CompletedTaskCount = _scanTasks.Where(task1 => CheckTaskIsFinished(task1.State)).Count();

                    TaskStatusChanged(taskType, newState);

                    // Only the current task's finish advances the queue; a finish from any other
                    // task is reported but starts nothing.
                    if (taskType == _currentTask.TaskType)
                        TryStartTask();
                }
            }
        }

        private void OnTaskAvailabilityChanged(TotalScanTaskType taskType, bool isAvailable)
        {
            _tracer.TraceInformation($"Task {taskType} availabitity changed to {isAvailable}");
        }

        private void CreateQueueAndStartFirstTask()
        {
            foreach (var task in _scanTasks)
            {
                _taskQueue.Enqueue(task);
            }

            TryStartTask();
        }

        /// <summary>
        /// Unavailable tasks are dequeued and skipped by recursing, one level per skipped task:
        /// with the queue [A unavailable, B available], A is dropped and B is started. An empty
        /// queue during a run ends that run; outside a run it does nothing.
        /// </summary>
        private void TryStartTask()
        {
            ITotalScanTask scanTask = null;

            if (!_taskQueue.IsEmpty())
            {
                _taskQueue.TryDequeue(out scanTask);
                if (scanTask.IsAvailable == false)
                {
                    _tracer.TraceInformation($"Task {scanTask.TaskType} is unavailable, try start the next one");
                    TryStartTask();
                    return;
                }
            }
            else
            {
                if (IsProgress)
                {
                    if (_currentTask != null)
                        _tracer.TraceInformation($"The last task {_currentTask.TaskType} has been finished");

                    StopResultsReport();
                }

                return;
            }

            // The task is started on a pool thread, so Start does not block the caller.
            // _currentTask is set here under the lock, and the pool thread skips the start
            // if the check was cancelled in the meantime.
            _currentTask = scanTask;
            Task.Factory.StartNew(() =>
                                    {
                                        lock (_lock)
                                        {
                                            if (IsCanceled)
                                                return;
                                            scanTask.Start();
                                        }
                                        _tracer.TraceInformation($"Task {scanTask.TaskType} has been started");
                                    });
        }

        /// <summary>
        /// Ends the run: IsProgressChanged(false) fires and the results lifetime starts, after
        /// which the timer calls OnResultsLifeExpired.
        /// </summary>
        private void StopResultsReport()
        {
            IsProgress = false;
            _tracer.TraceInformation("Start results report lifetime");
            _resultsLifeTimer.Start(true);
        }

        /// <summary>
        /// Called by the results timer. Clearing _checkTriggeredByService makes OnTaskStateChanged
        /// ignore task state changes until StartCheck runs again, and resetting the count raises
        /// CompletedTaskCountChanged unless it was already 0.
        /// </summary>
        private void OnResultsLifeExpired()
        {
            _tracer.TraceInformation("The results report has expired.");

            lock (_lock)
            {
                IsResultsExpired = true;
                _checkTriggeredByService = false;
                CompletedTaskCount = 0;
            }
        }

        private readonly ComponentTracer _tracer;
        private readonly List<ITotalScanTask> _scanTasks;
        private readonly TimeSpan _timeToKeepResults;
        private readonly ITimer _resultsLifeTimer;
        private readonly object _lock = new object();

        private readonly Queue<ITotalScanTask> _taskQueue = new Queue<ITotalScanTask>();
        /// <summary>
        /// The task most recently handed to the pool thread; it stays null until the first run
        /// starts a task.
        /// </summary>
        private ITotalScanTask _currentTask;

        /// <summary>
        /// Set by StartCheck and cleared only by OnResultsLifeExpired, so it gates
        /// OnTaskStateChanged both through a run and through the results lifetime that follows it.
        /// </summary>
        private bool _checkTriggeredByService;
        private bool _isProgress;
        private bool _isCanceled;
        private bool _isResultsExpired;
        private bool _hasStartCheckBeenCalled;
        private int _completedTaskCount;
    }
}
