using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace NorveVia.UI.Framework.ThirdParty.Threading
{
    /// <summary>
    /// Runs its tasks on the thread pool, at most the given number at a time, in the order they were
    /// queued.
    /// </summary>
    public sealed class LimitedTaskScheduler : TaskScheduler
    {
        [ThreadStatic]
        private static LimitedTaskScheduler _processingScheduler;

        private readonly LinkedList<Task> _tasks = new LinkedList<Task>();
        private readonly int _maxConcurrencyLevel;
        private int _runningWorkers;

        public LimitedTaskScheduler(int maxConcurrencyLevel)
        {
            if (maxConcurrencyLevel < 1)
            {
                throw new ArgumentOutOfRangeException(nameof(maxConcurrencyLevel));
            }

            _maxConcurrencyLevel = maxConcurrencyLevel;
        }

        /// <summary>
        /// The same limit under the name that some callers give it.
        /// </summary>
        public LimitedTaskScheduler(int maxDegreeOfParallelism, bool _ = false)
            : this(maxDegreeOfParallelism)
        {
        }

        public override int MaximumConcurrencyLevel => _maxConcurrencyLevel;

        protected override void QueueTask(Task task)
        {
            lock (_tasks)
            {
                _tasks.AddLast(task);
                if (_runningWorkers < _maxConcurrencyLevel)
                {
                    _runningWorkers++;
                    ThreadPool.UnsafeQueueUserWorkItem(_ => ProcessItems(), null);
                }
            }
        }

        private void ProcessItems()
        {
            _processingScheduler = this;
            try
            {
                while (true)
                {
                    Task item;
                    lock (_tasks)
                    {
                        if (_tasks.Count == 0)
                        {
                            _runningWorkers--;
                            break;
                        }

                        item = _tasks.First.Value;
                        _tasks.RemoveFirst();
                    }

                    TryExecuteTask(item);
                }
            }
            finally
            {
                _processingScheduler = null;
            }
        }

        /// <summary>
        /// Inlines only on a thread that already runs this scheduler's tasks, so the limit holds.
        /// </summary>
        protected override bool TryExecuteTaskInline(Task task, bool taskWasPreviouslyQueued)
        {
            if (_processingScheduler != this)
            {
                return false;
            }

            if (taskWasPreviouslyQueued && !TryDequeue(task))
            {
                return false;
            }

            return TryExecuteTask(task);
        }

        protected override bool TryDequeue(Task task)
        {
            lock (_tasks)
            {
                return _tasks.Remove(task);
            }
        }

        protected override IEnumerable<Task> GetScheduledTasks()
        {
            lock (_tasks)
            {
                return _tasks.ToArray();
            }
        }
    }
}
