using NorveVia.UI.Framework.Extensions.Enumerables;
using NorveVia.UI.Framework.Guards;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace NorveVia.UI.Framework.Threading.Executing
{
    /// <summary>Represents artifact for capturing <see cref="Task"/> hangs. Stores weak references for memory leaks avoiding.</summary>
    public static class ThreadPoolTaskMonitor
    {
        /// <summary>Stores <see cref="Task"/> as weak references. Cleanups after each call.</summary>
        public static void Register(Task task)
        {
            // Tasks are held weakly, so registering one does not keep it alive.
            Guard.ArgumentIsNotNull(task);

            lock (_sync)
            {
                // Prunes collected and completed entries before adding, so the list does not grow
                // with dead references. The lock is re-entrant, so the nested lock inside
                // GetActiveTasks is fine.
                GetActiveTasks();
                _tasks.Add(new WeakReference<Task>(task));
            }
        }

        /// <returns>Array of <see cref="Task"/>s that have <see cref="Task.IsCompleted"/> set to false.</returns>
        public static Task[] GetActiveTasks()
        {
            lock (_sync)
            {
                // Rebuilds the list from tasks that are still alive and not completed. The
                // returned array holds strong references.
                var result = _tasks.Select(wr => { wr.TryGetTarget(out var t); return t; }).WhereNotNull().Where(t => !t.IsCompleted).ToArray();
                _tasks.Clear();
                _tasks.AddRange(result.Select(t => new WeakReference<Task>(t)));
                return result;
            }
        }

        private static readonly List<WeakReference<Task>> _tasks = new List<WeakReference<Task>>();
        private static readonly object _sync = new object();
    }
}
