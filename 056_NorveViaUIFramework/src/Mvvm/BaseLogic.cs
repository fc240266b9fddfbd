/*
 * Base class for logic objects that run work off the calling thread. PushTask hands each action to
 * one executor owned by the instance and wraps the resulting Task, together with a fresh
 * cancellation source, in a BaseLogicTask on which callers can chain more work. Timers requested
 * through CreateTimerCore are thread-pool service timers that hold this object only weakly.
 */
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Storage.Mutable;
using NorveVia.UI.Framework.Threading.Executing;
using NorveVia.UI.Framework.Threading.Timers;
using NorveVia.UI.Framework.Threading.Timers.Internals;
using System;
using System.Threading;
using Thread = System.Threading.Thread;
using ITimer = NorveVia.UI.Framework.Threading.Timers.ITimer;

namespace NorveVia.UI.Framework.Mvvm
{
    public abstract class BaseLogic : BaseAppObject, IDisposable
    {
        protected BaseLogic() : base() { }

        protected BaseLogic(string traceComponent) : base(traceComponent) { }

        protected BaseLogic(ComponentTracer tracer) : base(tracer) { }

        protected BaseLogic(ComponentTracerParameters tracerParameters) : base(tracerParameters) { }

        internal sealed override ITimer CreateTimerCore(Action tickAction, MutableParameter<TimeSpan> interval) => new ThreadPoolServiceTimer(this, tickAction, interval);

        protected virtual void Dispose(bool disposing) { }


        void IDisposable.Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected internal BaseLogicTask PushTask(Action taskAction, CancellationToken cancellationToken = default)
        {
            // A linked source lets BaseLogicTask.Cancel stop this one task, while the caller's
            // token, if given, still cancels it too.
            var taskCts = CancellationTokenSource.CreateLinkedTokenSource(cancellationToken);
            var task = _executor.ExecuteAsync(taskAction, taskCts.Token);
            return new BaseLogicTask(this, task, taskCts);
        }

        protected internal BaseLogicTask<TResult> PushTask<TResult>(Func<TResult> taskAction, CancellationToken cancellationToken = default)
        {
            var taskCts = CancellationTokenSource.CreateLinkedTokenSource(cancellationToken);
            var task = _executor.ExecuteAsync(taskAction, taskCts.Token);
            return new BaseLogicTask<TResult>(this, task, taskCts);
        }

        /// <summary>
        /// Created with the argument 1 and shared by both PushTask overloads, so every task of one
        /// instance goes through this same executor.
        /// </summary>
        private readonly IExecutor _executor = new LimitedThreadPoolExecutor(1);
    }
}
