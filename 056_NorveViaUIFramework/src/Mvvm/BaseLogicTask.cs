/*
 * Handles to work queued by BaseLogic.PushTask, used to cancel it, read its status and chain
 * continuations. Each ContinueWith queues a new task through the same owner's PushTask. That task
 * first waits on the antecedent and rethrows its failure, so the continuation body runs only after
 * the antecedent finished successfully, and a fault or cancellation passes down the chain. The
 * owner is held weakly, so chaining onto a task whose owner was collected throws
 * InvalidOperationException.
 */
using NorveVia.UI.Framework.Guards;
using System;
using System.Threading;
using System.Threading.Tasks;

namespace NorveVia.UI.Framework.Mvvm
{
    public sealed class BaseLogicTask<TResult> : BaseLogicTask
    {
        internal BaseLogicTask(BaseLogic owner, Task<TResult> task, CancellationTokenSource taskCts) : base(owner, task, taskCts)
        {
            _task = task;
        }

        public BaseLogicTask<TNewResult> ContinueWith<TNewResult>(Func<TNewResult> continuationAction)
        {
            Guard.ArgumentIsNotNull(continuationAction);

            if (!OwnerWeakRef.TryGetTarget(out var owner))
            {
                throw new InvalidOperationException($"Task owner of type {OwnerType} is not available.");
            }
            var antecedent = _task;
            return owner.PushTask(() => { ObserveAntecedent(antecedent); return continuationAction(); });
        }

        public BaseLogicTask<TNewResult> ContinueWith<TNewResult>(Func<TResult, TNewResult> continuationAction)
        {
            Guard.ArgumentIsNotNull(continuationAction);

            if (!OwnerWeakRef.TryGetTarget(out var owner))
            {
                throw new InvalidOperationException($"Task owner of type {OwnerType} is not available.");
            }
            var antecedent = _task;
            // Reading Result here does not block, because ObserveAntecedent has already waited for
            // completion and thrown on failure.
            return owner.PushTask(() => { ObserveAntecedent(antecedent); return continuationAction(antecedent.Result); });
        }

        public BaseLogicTask ContinueWith(Action<TResult> continuationAction)
        {
            Guard.ArgumentIsNotNull(continuationAction);

            if (!OwnerWeakRef.TryGetTarget(out var owner))
            {
                throw new InvalidOperationException($"Task owner of type {OwnerType} is not available.");
            }
            var antecedent = _task;
            return owner.PushTask(() => { ObserveAntecedent(antecedent); continuationAction(antecedent.Result); });
        }

        private readonly Task<TResult> _task;
    }

    public class BaseLogicTask
    {
        internal BaseLogicTask(BaseLogic owner, Task task, CancellationTokenSource taskCts)
        {
            // The type is kept strongly so the error message can still name the owner after the
            // weak reference is cleared.
            OwnerType = owner.GetType();
            OwnerWeakRef = new WeakReference<BaseLogic>(owner);
            _task = task;
            _taskCts = taskCts;
        }

        public void Cancel()
        {
            // Cancels only the linked source made in PushTask; the caller's original token is left
            // as it was.
            _taskCts.Cancel();
        }

        public TaskStatus Status => _task.Status;

        public BaseLogicTask ContinueWith(Action continuationAction)
        {
            Guard.ArgumentIsNotNull(continuationAction);

            if (!OwnerWeakRef.TryGetTarget(out var owner))
            {
                throw new InvalidOperationException($"Task owner of type {OwnerType} is not available.");
            }
            var antecedent = _task;
            // The continuation is pushed with no token, so Cancel on this handle does not reach
            // it; it sees the antecedent's cancellation only through ObserveAntecedent.
            return owner.PushTask(() => { ObserveAntecedent(antecedent); continuationAction(); });
        }

        /// <summary>
        /// GetResult rethrows the antecedent's own exception rather than an AggregateException, and
        /// throws TaskCanceledException if the antecedent was cancelled.
        /// </summary>
        private protected static void ObserveAntecedent(Task antecedent)
        {
            // Accessing the GetAwaiter().GetResult() of antecedent task is to await it's execution, and observe if was some unhandled exceptions
            antecedent.GetAwaiter().GetResult();
        }

        protected Type OwnerType { get; }
        protected WeakReference<BaseLogic> OwnerWeakRef { get; }
        private readonly Task _task;
        private readonly CancellationTokenSource _taskCts;
    }
}
