/*
 * Shares one running task among callers that overlap. While a task from the factory is pending,
 * every GetTask call returns it and the new arguments are ignored. When the task ends, a
 * continuation clears it so the next call starts a fresh one. One lock guards both creating and
 * clearing the task.
 */
using NorveVia.UI.Framework.Guards;
using System;
using System.Threading.Tasks;

namespace NorveVia.UI.Common
{
    public class SingletonTaskFactory<TArgs, TResult>
    {
        public SingletonTaskFactory(Func<TArgs, Task<TResult>> factoryFunction)
        {
            Guard.ArgumentIsNotNull(factoryFunction, null, nameof (factoryFunction));
            this._factoryFunction = factoryFunction;
        }

        public Task<TResult> GetTask(TArgs args)
        {
            object syncObject = this._syncObject;
            lock (syncObject)
            {
                if (this._task == null)
                {
                    this._task = this._factoryFunction(args);
                    Guard.IsNotNull(this._task, "_task must be not null.", nameof (_task));
                    // The continuation runs whether the task completes, faults or is cancelled, so
                    // a failed task is never handed out again.
                    this._task.ContinueWith(new Action<Task<TResult>>(this.ClearTask));
                }
                return this._task;
            }
        }

        private void ClearTask(Task<TResult> task)
        {
            object syncObject = this._syncObject;
            lock (syncObject)
                this._task = null;
        }

        private Task<TResult> _task;
        private readonly Func<TArgs, Task<TResult>> _factoryFunction;
        private readonly object _syncObject = new object();
    }

    /// <summary>The same for a task without args or result: GetTask() returns the pending task while one runs.</summary>
    public class SingletonTaskFactory : SingletonTaskFactory<object, object>
    {
        /// <summary>
        /// Wraps the parameterless factory in a lambda that awaits it and then yields null.
        /// </summary>
        public SingletonTaskFactory(Func<Task> factoryFunction)
            : base(async _ => { await factoryFunction(); return null; })
        {
        }

        public Task GetTask() => GetTask(null);
    }
}
